/*
 * Plays a one-shot four-frame animation, switching sprite at counts 0, 4, 8 and 12. It destroys
 * its own object when the counter reaches 16, returning before the counter is incremented again.
 */
using UnityEngine;

public class Game_ClashCtrl : MonoBehaviour {
    private int anit;
    public Sprite[] Chr;

	// Update is called once per frame
	void Update () {
		switch (anit) {
            case 0:
                GetComponent<SpriteRenderer>().sprite = Chr[0];
                break;
            case 4:
                GetComponent<SpriteRenderer>().sprite = Chr[1];
                break;
            case 8:
                GetComponent<SpriteRenderer>().sprite = Chr[2];
                break;
            case 12:
                GetComponent<SpriteRenderer>().sprite = Chr[3];
                break;
            case 16:
                Destroy(gameObject);
                return;
        }
        anit++;
    }
}
