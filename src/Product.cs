/*
 * Groups the title label, tip and select buttons, and background sprite of a single shop product
 * entry.
 */
using UnityEngine;

public class Product 
{
	public UILabel titleLabel;
	public GameObject btn_tip;
	public GameObject btn_select;
	public UISprite background;
}
