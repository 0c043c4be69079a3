using UnityEngine;

///HE INCLUIDO UN SISTEMA DE FUSION, PARA ACTIVARLO HAY QUE ESCRIBIR EN EL INSPECTOR cangainfusion en codigo y objetos cogidos-objeto1 objetos cogido-objeto2 y objeto en los objetos cogidos
public class Catchable : MonoBehaviour {//Simplemente me machaca el objeto cuando haces click y ademas invoca se evento para qeu itembehaviour haga el resto
	
	//EVENT
	public class ItemCatchedEventArgs : System.EventArgs{
		public ItemBehaviour item;
		public Vector3 posCatched;
		public InventoryItemPosition posInInventory;
	}
	public static event System.EventHandler<ItemCatchedEventArgs> ItemCatched;
	
	//para usar el clicked;
	public static event System.EventHandler<System.EventArgs> Clicked;
	
	//AÑADIDO FUSIÓN
	public static event System.EventHandler<System.EventArgs> vacio;//cuando hay un hueco libre


	public ItemBehaviour itemReference;//itembehaviour del objeto sobre el que estoy
	public bool destroyAfterCatched;//se autodestruye cuando lo coges
	
	//Para recoger el primer espacio vacío del inventario
	//los references del inventory y de en que posición se va a meter el objeto catcheado
	public InventoryBehaviour inventory;
	public InventoryItemPosition destino;//LA CASILLLA DEL INVENTARIO DONDE SE METE EL OBJETO cogido
	
	void Awake () {
		//Plugin de buscar los suscriptores
		inventory = GameObject.Find("Inventory").GetComponent<InventoryBehaviour>();
		// Every Catchable subscribes to the same inventory event; CatchItem checks the sender so
		// only the named item reacts.
		inventory.SpaceInInventory += CatchItem;
	}

	void OnDestroy () {
		inventory.SpaceInInventory -= CatchItem;
	}
	
	//When a mouse is released over collider
	public void OnMouseUpAsButton () {
		//play
		itemReference.audio.Play();
		Debug.Log("CLICKEADO SOBRE " + name);
		//lo compruebo en el itembehaviour para que si es combinable quitarle la otra parte de la combinacion (que no puedas tener las dos)

		if(itemReference.canFusion){
			// If both parts are caught, part2 is checked last, so destino and the slot's item end
			// up taken from part2.
			if(itemReference.part1.isCatched){
				destino = itemReference.part1.positionInInventory;
				itemReference.part1.positionInInventory.item = itemReference;
			}
			if(itemReference.part2.isCatched){
				destino = itemReference.part2.positionInInventory;
				itemReference.part2.positionInInventory.item = itemReference;
			}
			
			// Fusable items raise vacio instead of Clicked; Clicked is only raised for non-fusable
			// items.
			if(vacio != null)
				vacio(this, System.EventArgs.Empty);
		
		}else if(Clicked != null)
			Clicked(this, System.EventArgs.Empty);//Para cuando dejamos el collider pero no queremos que nos cojan el objeto
		else	
			Debug.Log("clicked no llamado");
		
	}
	
	//Select to a empty position in the inventory
	void CatchItem(object sender, InventoryBehaviour.EmptyPositionEventArgs e){
		Catchable refCat = sender as Catchable;
		if(refCat != this)
			return;
		
		Debug.Log("ITEM COGIDO " + name);
		
		
		//Informs of that the item was catched
		itemReference.isCatched = true;
		
		//Si existe una fusión, solo cuenta como 1 aumento en el inventario
		if(!itemReference.canFusion)
			inventory.currentItems ++;
		
		//Info about position of catched item and position in inventory
		ItemCatchedEventArgs args = new ItemCatchedEventArgs(){item = itemReference, posCatched = transform.position, posInInventory = e.emptyPos};
		
		Debug.Log(args.posInInventory.name);
		
		if(ItemCatched != null)
			ItemCatched(null, args);
		
		// Happens after ItemCatched handlers have run; OnDestroy then unsubscribes from the
		// inventory.
		if(destroyAfterCatched)
			Destroy(gameObject);
	}
}
