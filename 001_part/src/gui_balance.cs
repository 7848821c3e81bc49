/*
 * Rescales a GUITexture's pixel inset, authored for a 1280x720 screen, to the current screen.
 * Start stores the original rect and the reference-to-screen ratios in public fields, then calls
 * Balans, which divides position and size by those ratios. Balans always works from the stored
 * originals, so calling it again does not compound the scaling, but it keeps the ratios from Start
 * even if the screen size later changes.
 */
using System;
using UnityEngine;

[Serializable]
public class gui_balance : MonoBehaviour
{
	public float posX;

	public float posY;

	public float shirina;

	public float vysota;

	public float scrinWidth;

	public float scrinHeight;

	public float scrinBalansWidth;

	public float scrinBalansHeight;

	public virtual void Start()
	{
		posX = ((Component)this).GetComponent<GUITexture>().pixelInset.x;
		posY = ((Component)this).GetComponent<GUITexture>().pixelInset.y;
		shirina = ((Component)this).GetComponent<GUITexture>().pixelInset.width;
		vysota = ((Component)this).GetComponent<GUITexture>().pixelInset.height;
		scrinWidth = Screen.width;
		scrinHeight = Screen.height;
		scrinBalansWidth = 1280f / scrinWidth;
		scrinBalansHeight = 720f / scrinHeight;
		Balans();
	}

	public virtual void Balans()
	{
		float num = posX / scrinBalansWidth;
		// Rect is a value type, so each field is edited on a copy that must be assigned back to
		// take effect.
		Rect pixelInset = ((Component)this).GetComponent<GUITexture>().pixelInset;
		pixelInset.x = num;
		((Component)this).GetComponent<GUITexture>().pixelInset = pixelInset;
		float num2 = posY / scrinBalansHeight;
		Rect pixelInset3 = ((Component)this).GetComponent<GUITexture>().pixelInset;
		pixelInset3.y = num2;
		((Component)this).GetComponent<GUITexture>().pixelInset = pixelInset3;
		float num3 = shirina / scrinBalansWidth;
		Rect pixelInset5 = ((Component)this).GetComponent<GUITexture>().pixelInset;
		pixelInset5.width = num3;
		((Component)this).GetComponent<GUITexture>().pixelInset = pixelInset5;
		float num4 = vysota / scrinBalansHeight;
		Rect pixelInset7 = ((Component)this).GetComponent<GUITexture>().pixelInset;
		pixelInset7.height = num4;
		((Component)this).GetComponent<GUITexture>().pixelInset = pixelInset7;
	}

	public virtual void Main()
	{
	}
}
