using System;
using UnityEngine;

public class reja : MonoBehaviour {
	private Vector3 mousePos;//Define our mouse position
	private Vector3 initMouse;//Define our initial position
	private Vector3 delta;//thi contain the variation of our mouse position
	private Vector3 point;//current position
	private int movX,movY;//total number of movement in each coodenate X and Y
	public int PosX;//X Position in our cuadricula
	public int PosY;//Y position in our cuadricula
	int prevX,prevY;
	int i;
	public GameObject abajo;//That object can't degresent shift else can't move 
	public PuzzleReja check;//the puzzle that check it 
	bool canMove;//true is can move, false is can't move 
	public AudioSource sound;
	float DisV = 1.13f;//vertical distance between pieces
	float DisH = 1.89f;//horizontal distance between pieces

	// Use this for initialization
	void Start () {
		prevX = PosX;//remember the position before we start to move 
		prevY = PosY;

	}
	
	void OnMouseDown(){
		prevX = PosX;//Afte that remember the position 
		prevY = PosY;
		initMouse = Camera.main.ScreenToWorldPoint (Input.mousePosition);//starts a vector that indicates when you click 
		initMouse.z = this.gameObject.transform.position.z;// Initial position to Z
		}
	void OnMouseDrag(){
		point =  Camera.main.ScreenToWorldPoint (Input.mousePosition);//indicates to which position is moved
		point.z = this.gameObject.transform.position.z;//set the final position to Z

		
	}
	void OnMouseUp(){

		delta = point - initMouse;//set the variation of movement
     	try{
		if(Mathf.Abs(delta.x) < Mathf.Abs( delta.y)){//we need aproximate the movement to vertical or Horizontal movement 
			if (delta.y > 0){//if y variation is up 
				movY = 1;
				
			}else{
				if (delta.y < 0){//if y variation is down
					movY = -1;
				}
				
			}
			movX = 0;
		}else{
			if (delta.x > 0){//if x variation is right
				movX = 1;
				
			}
			else{
				if (delta.x < 0){//if x variation is left
					movX = -1;
				}
				
			}
			movY = 0;
		}
		int a;
		if(movX == 1 || movX == -1){//if the running shift is horizontal then our cuadricula unless let as do that 
			a = PosX+ movX;//mantain the variation of the position
			if(check.posPieces[a,PosY] == 0 && a >= 0 && a<=3){//cheacks if can move 
				canMove = true;//is cana move
				if(PosY == 1){//one little color to check xD, to check if area of pieces, case when we want hide our dark when unlock the ways in my puzzle 
					if(a == 0 || a ==3){//but if is
						canMove = false;//can't move 
					}
				}

			}
		}
		if(movY == 1 || movY == -1){//the program to vertical movement
			
			
			a = PosY-movY;
			if(check.posPieces[PosX,a] == 0){
				if(a == 0 || a == 1){
					canMove = true;
				}
			}
		}}catch(Exception e){
			Debug.Log(e);
		}
	}
	void Update () {
		if(!abajo.activeInHierarchy){
			if(PosX != 0 || PosY != 0){
				canMove = false;
			}
		}
		if(canMove){//animation
			if(i < 20){//it rapresent the number of maximum moment in one index, in this case it is 20
				if(movX != 0 || movY != 0){// to condition the with movX and movY choose the correct way of movement at left right up or down
					if(i == 0){
						this.sound.Play();
					}
					this.transform.Translate(movX* DisH/20,movY* DisV /20,0);//then we units the movement in 20 movement, it is to fit doesn't matter in  which environment it is
					i++;
					return;

				}
			}
			i=0;//restart the quantity of movement, later we update the position with logical way to our program
			PosX= PosX+ movX;//update Positions
			PosY = PosY-movY;
			movX = 0;//restart
			movY = 0;
			canMove = false;//restart
			
			
		}

	}
}
