/*
 * Static colisiona turns true once g enters this trigger; nothing here clears it.
 */
using UnityEngine;

public class Colisiona_O_No : MonoBehaviour {
		public static bool colisiona;
		public GameObject g;

		void OnTriggerEnter2D (Collider2D CollisionCheck) {
				if (CollisionCheck.gameObject == g) {
						colisiona = true;
				}
		}
}
