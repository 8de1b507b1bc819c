using UnityEngine;

/// <summary>
/// The shower in the bath level: dragged like the soap, it sets isShower when it reaches
/// OtherObject.
/// </summary>
public class showerDrag : DragSafi {
	public static bool isShower;

	protected override void Reached () {
		isShower = true;
	}
}
