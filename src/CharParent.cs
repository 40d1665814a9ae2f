/*
 * Draws a string as a row of glyph chips under this object. Existing children are reused by
 * position, and new chips come from a prefab when the string is longer than any drawn before.
 * CharChip then picks each glyph's sprite.
 */
using UnityEngine;

public class CharParent : MonoBehaviour
{
    private const string _decode = " !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNOPQRSTUVWXYZ[\\]^_`｡｢｣､･ｦｧｨｩｪｫｬｭｮｯｰｱｲｳｴｵｶｷｸｹｺｻｼｽｾｿﾀﾁﾂﾃﾄﾅﾆﾇﾈﾉﾊﾋﾌﾍﾎﾏﾐﾑﾒﾓﾔﾕﾖﾗﾘﾙﾚﾛﾜﾝﾞﾟ";

    public void SetText(string text, float tr, float tg, float tb)
    {
        int pos = 0;
        foreach (char c in text)
        {
            GameObject obj = null;
            // Children past the end of the string are left as they were, so a shorter string keeps
            // the old trailing glyphs until ClrText runs.
            if (pos < transform.childCount)
            {
                obj = transform.GetChild(pos).gameObject;
            }
            else
            {
                GameObject tmpo = Resources.Load("Prefabs/CharChip") as GameObject;
                // Chips sit 0.08 units apart, so the chip at position 3 goes to x = 3 × 0.01 × 8 =
                // 0.24.
                Vector3 vc = new Vector3(pos * 0.01f * 8f, 0f, 0f);
                obj = (GameObject)Instantiate(tmpo);
                obj.transform.parent = this.transform;
                obj.transform.localPosition = vc;
                obj.transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
            }

            // The glyph index is the character's position in the table, and a character missing
            // from it gives -1.
            int fi = _decode.IndexOf(c);
            CharChip cc = obj.GetComponent<CharChip>();
            cc.SetChar(fi);
            obj.GetComponent<SpriteRenderer>().color = new Color(tr, tg, tb, 1.0f);

            pos++;
        }
    }

    public void ClrText()
    {
        foreach (Transform child in gameObject.transform)
        {
            Destroy(child.gameObject);
        }
    }
}
