/*
 * Fades a full-screen black sprite by 1/20 alpha per frame: isFadeOut raises it to opaque and
 * isFadeIn lowers it to clear, each flag clearing itself at the end; fade-out wins when both are
 * set.
 */
using UnityEngine;

//画面全体を覆うフェード用スプライトを明るく/暗くします。フラグを立てると始まり、終わるとフラグが下ります。
public class FadeChange : MonoBehaviour {
	public static bool isFadeIn = false;	//フェードイン中
	public static bool isFadeOut = false;	//フェードアウト中

	//フェードにかけるフレーム数（シーン切替の25フレーム前に始まるので、それより短く）
	const int fadeframe = 20;

	private SpriteRenderer fadeSR;
	private float alpha;

	void Awake(){
		fadeSR = GetComponent<SpriteRenderer>();
		//シーンは暗い状態から始まる
		alpha = 1f;
		isFadeIn = false;
		isFadeOut = false;
		fadeSR.color = new Color(0f, 0f, 0f, alpha);
	}

	void Update(){
		if(isFadeOut){
			alpha = Mathf.Min(1f, alpha + 1f / fadeframe);
			if(alpha >= 1f) isFadeOut = false;
		}
		else if(isFadeIn){
			alpha = Mathf.Max(0f, alpha - 1f / fadeframe);
			if(alpha <= 0f) isFadeIn = false;
		}
		fadeSR.color = new Color(0f, 0f, 0f, alpha);
	}
}
