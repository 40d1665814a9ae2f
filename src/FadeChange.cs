/*
 * Sits on each scene's full-screen fade sprite. While isFadeIn it fades from black to clear, and
 * while isFadeOut from clear to black, in 25 frames at most; each flag goes false when its fade
 * ends. A fade-out goes first, so a scene can leave before its fade-in has ended.
 */
using UnityEngine;

public class FadeChange : MonoBehaviour
{
    public static bool isFadeIn;
    public static bool isFadeOut;

    private SpriteRenderer fadeSR;

    // Use this for initialization
    void Start()
    {
        fadeSR = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        float alpha = fadeSR.color.a;
        if (isFadeOut) {
            alpha = Mathf.Min(1.0f, alpha + 0.04f);
            isFadeOut = alpha < 1.0f;
        } else if (isFadeIn) {
            alpha = Mathf.Max(0.0f, alpha - 0.04f);
            isFadeIn = alpha > 0.0f;
        }
        fadeSR.color = new Color(0.0f, 0.0f, 0.0f, alpha);
    }
}
