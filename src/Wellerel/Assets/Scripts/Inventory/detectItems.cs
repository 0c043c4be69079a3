/*
 * On click, checks that every listed item sits in one of the inventory's slots; if so it switches
 * objects, otherwise it triggers the scene change.
 */
using UnityEngine;

public class detectItems : MonoBehaviour {

  public InventoryBehaviour inventory;
  public ChangeToGameScene change;
  public ItemBehaviour[] item;
  public SwitchObjects switchs;
  bool itemdetect = true;
  
  void OnMouseUpAsButton()
  {
    // Reset on each click; an empty item array leaves it true, so the objects switch.
    itemdetect = true;
    for(int i = 0; i < item.Length; i++)
    {
      bool elementexist = false;
      for(int j = 0; j < inventory.itemsPositions.Length; j++)
      {
        if(item[i].positionInInventory == inventory.itemsPositions[j])
        {
          elementexist = true;
        }
      }
      if(!elementexist)
      {
        itemdetect = false;
      }
    }
    if(itemdetect)
    {
      switchs.SwitchObjectsAction ();
    } else{
      change.OnMouseUpAsButton();
    }
  } 
}
