/*
 * Rescales a GUIText laid out for a 1280x720 screen to the current screen once at Start, scaling
 * its pixel offset by width and height and its font size by height alone, with the int cast
 * truncating.
 */
using System;
using UnityEngine;

[Serializable]
public class Text_balance : MonoBehaviour
{
	private float pos_X;

	private float pos_Y;

	private int textSize;

	private float scrinWidth;

	private float scrinHeight;

	private float BalansWidth;

	private float BalansHeight;

	public virtual void Start()
	{
		pos_X = ((Component)this).GetComponent<GUIText>().pixelOffset.x;
		pos_Y = ((Component)this).GetComponent<GUIText>().pixelOffset.y;
		textSize = ((Component)this).GetComponent<GUIText>().fontSize;
		scrinWidth = Screen.width;
		scrinHeight = Screen.height;
		// These are reference-to-screen ratios, so dividing by them scales up: on a 1920x1080
		// screen both are 0.667, turning an x offset of 100 into 150.
		BalansWidth = 1280f / scrinWidth;
		BalansHeight = 720f / scrinHeight;
		float num = pos_X / BalansWidth;
		Vector2 pixelOffset = ((Component)this).GetComponent<GUIText>().pixelOffset;
		pixelOffset.x = num;
		((Component)this).GetComponent<GUIText>().pixelOffset = pixelOffset;
		float num2 = pos_Y / BalansHeight;
		Vector2 pixelOffset3 = ((Component)this).GetComponent<GUIText>().pixelOffset;
		pixelOffset3.y = num2;
		((Component)this).GetComponent<GUIText>().pixelOffset = pixelOffset3;
		((Component)this).GetComponent<GUIText>().fontSize = (int)(textSize / BalansHeight);
	}

	public virtual void Main()
	{
	}
}
