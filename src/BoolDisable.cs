/*
 * Each time this object is enabled, it clears eight static flags held by other scripts, including
 * the four selection flags that LevelCompleteScript checks.
 */
using UnityEngine;

public class BoolDisable : MonoBehaviour {

 
 void OnEnable()
 {
	
  DragSafi.isSoap=false;
  showerDrag.isShower=false;
  Destroying.isBlue=false;
  BurgerItemsDragg.isDrayer=false;
  changeHair.isHairSelect=false;
  ChangeWings.isWingSelect=false;
  changeSprtieScripts.isEyeSelect=false;
  changeSprtieScripts.isDressSelect=false;
 }
}
