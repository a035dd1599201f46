/*
 * On each left click or tap, checks whether the pointer's world position hits this object's own 2D
 * collider and, if it does, opens a fixed web page through Application.OpenURL.
 */
using UnityEngine;

public class Title_PrivacyLink : MonoBehaviour
{
    private Vector2 tp;     // タッチ位置
    private Collider2D col; // コライダーで当たったもの

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            tp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            col = Physics2D.OverlapPoint(tp);

            if (col != null && col.gameObject == gameObject)
            {
                Application.OpenURL("https://sampleworks.example/unity/privacy");
            }
        }
    }
}
