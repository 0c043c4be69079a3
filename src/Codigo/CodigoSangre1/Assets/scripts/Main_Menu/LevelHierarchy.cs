/*
 * Describes the menu scene tree as a flat list. Each Node pairs a scene Transform with the list
 * indices of its children, and GetParent returns the first node whose children include the given
 * scene.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class LevelHierarchy : MonoBehaviour
{
	
		public List<Node> levels;

		[Serializable]
		public class Node
		{
				public Transform level;
				public List<int> childIndices;

				public static Transform GetParent (List<Node> levels, Transform levelTransform)
				{
						int levelPosition = -1;
						levelPosition = levels.FindIndex (x => x.level == levelTransform);
						
						if (levelPosition == -1) {
								return null;
						}
						
						foreach (Node n in levels) {
								// For example, if node 0 lists childIndices {2, 3}, then GetParent
								// of levels[3].level returns levels[0].level.
								bool childFound = n.childIndices.Exists (x => x == levelPosition);
								if (childFound) {
										return n.level;
								}
								
						}


						return null;
				}
		}
}
