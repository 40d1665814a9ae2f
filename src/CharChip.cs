/*
 * Sets this chip's sprite to the glyph named font_ plus the given index, searched among all
 * sprites loaded from the Images resource folder.
 */
using UnityEngine;
using System;

public class CharChip : MonoBehaviour
{
    public void SetChar(int idx)
    {
        string name = "font_" + idx.ToString();
        SpriteRenderer sp = this.GetComponent<SpriteRenderer>();
        Sprite[] sprites = Resources.LoadAll<Sprite>("Images/");
        Sprite s = Array.Find(sprites, (sprite) => { return sprite.name.Equals(name); });
        sp.sprite = s;

    }

}
