/*
 * Shows a letter for a key whose currentValue comes from the RepeatValueKey base. OnPressed maps
 * the values 0 to 9 onto a fixed set of letters, writes the letter to text and plays sound.
 */
using UnityEngine;

public class IncreaseLetter : RepeatValueKey {
		public TextMesh text;
		public AudioSource sound;

	public override void OnPressed () {
		string letter = string.Empty;

		// Any value outside 0 to 9 leaves letter empty, which clears the text.
		switch ((int)currentValue)
		{
		case 0:
			letter = "B";
			break;

		case 1:
			letter = "C";
			break;

		case 2:
			letter = "F";
			break;
			
		case 3:
			letter = "H";
			break;

		case 4:
			letter = "K";
			break;

		case 5:
			letter = "L";
			break;

		case 6:
			letter = "N";
			break;

		case 7:
			letter = "O";
			break;

		case 8:
			letter = "Q";
			break;

		case 9:
			letter = "W";
			break;
		}

		text.text = letter;
				sound.Play ();
	}

}
