/*
 * Controls one attack or display effect built from two stacked child sprites. EBorn sets it up
 * from a three-number type code. It caches scene references on first use, copies the owner's
 * attack data from the Game_PlayerBorn tables, and picks sprites, an owner-relative offset, a
 * lifetime, a velocity and a six-value hit box for that type. ListUpdate then advances the effect
 * one step per call: it runs the type's timed changes keyed on the step counter eat, increments
 * eat, checks removal, and moves the effect either relative to its owner (eatrace true) or by its
 * own velocity before writing a rounded local position. Removal is only signalled by setting
 * destroyf, which GetDestroyFlug exposes and DestroyObject acts on, and some types spawn follow-up
 * effects through Game_EffectABorn.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game_EffectACtrl : MonoBehaviour {
	//2D用変数
	private int eaid;          //自分を召喚したキャラクター番号
	/// <summary>
	/// Facing sign. EBorn multiplies the x offset and the hit-box offset by it and turns the root
	/// transform 180° about Y when it is -1. Branches in ListUpdate multiply fresh x offsets and
	/// velocities by it, so every hand-written x value is written as if facing right.
	/// </summary>
	private int eahoko ;       //方向（1:右向き / -1:左向き）
	/// <summary>
	/// Type code from EBorn. Index 0 selects the family, index 1 the variant, and index 2 a
	/// per-piece index that drives phase offsets, spacing, mirrored sides and chain length. EBorn
	/// stores the caller's array itself, and the initialiser here is replaced on the first call.
	/// </summary>
	private int[] ean = new int[3];        //種類

	/// <summary>
	/// When true, the position is rebuilt every step as owner position plus offset*1.5, the
	/// timeline pauses during the owner's hit stop, and the effect is removed with its owner's
	/// death or attack change. When false, the effect moves by its own velocity and ignores all
	/// three.
	/// </summary>
	private bool eatrace;      //キャラの動きを反映するかどうか
	/// <summary>
	/// EBorn resets it to false on every call, and GetDie returns it.
	/// </summary>
	private bool eadie;        //死亡フラグ

	/// <summary>
	/// Step counter. EBorn resets it to 0. The type switch in ListUpdate reads it before the
	/// increment, so the first update sees 0 and the last sees eatlimit. It only advances outside
	/// the owner's hit stop for tracing effects.
	/// </summary>
	private int eat;           //進行時間
	/// <summary>
	/// Column into the per-attack tables, or -1 for effects not tied to an attack. With -1, EBorn
	/// skips all table reads and ListUpdate skips the "owner changed attack" removal check.
	/// </summary>
	private int eaattackn = 0; //攻撃番号
	/// <summary>
	/// Starts as the owner's GetAttackID() at spawn. Family 47 variant 5 advances it with
	/// wrap-around at 32, so it stays in 0..31 whenever the starting value does.
	/// </summary>
	private int eaattackid = 0;//攻撃ID
	/// <summary>
	/// Lifetime in steps. It defaults to pfatborntime minus pfatdietime of the attack column, and
	/// many branches override it. The effect is flagged once eat reaches eatlimit + 1.
	/// </summary>
	private int eatlimit = 0;  //時間限度
	/// <summary>
	/// Power from the attack table. Rapid-strike branches add the next column's power times the
	/// piece index.
	/// </summary>
	private int eaatpower = 0; //攻撃の強さ
	/// <summary>
	/// Damage from the attack table. A few branches override it for their last piece.
	/// </summary>
	private int eaatdamage = 0; //攻撃のダメージ値
	/// <summary>
	/// True for attack columns 6 and above. It is set only when attacknum is not -1.
	/// </summary>
	private bool eaatskillf;   //ターゲット切り替えスキルフラグ
	/// <summary>
	/// EBorn resets it to false, and projectile-style branches set it to true. It is only exposed
	/// through GetAttackShotDestroyFlug here.
	/// </summary>
	private bool eaatshotdf;   //他者と触れたら死ぬフラグ
	/// <summary>
	/// EBorn resets it to 0, and branches set -1, a fixed rank, or the piece index. It is only
	/// exposed through GetAttackOffsetRank here.
	/// </summary>
	private int eaatoffsetrank;//ランク差の影響度合い

	/// <summary>
	/// Holds the settei array passed to EBorn, not a copy, and GetAct reads from it.
	/// </summary>
	private float[] eaa = new float[5]; //エフェクトA生成時設定用
	/// <summary>
	/// Two hit sounds per effect, copied from pfatsound[playerid, attacknum, 0..1] when attacknum
	/// is not -1.
	/// </summary>
	private int[] eaatsound = new int[2]; //ヒット時サウンド

	/// <summary>
	/// Unrounded position. Tracing effects rebuild it every step from the owner. Free effects
	/// integrate it. ListUpdate and EBorn convert it to localPosition with rounding to half units.
	/// </summary>
	private float eax = 0, eay = 0, eaz = 0;       //座標
	/// <summary>
	/// Offset from the owner, multiplied by 1.5 wherever it is turned into a position. EBorn
	/// mirrors the x part by facing. Tracing effects add their per-step displacement to it.
	/// </summary>
	private float eatx = 0, eaty = 0, eatz = 0;    //基礎からの移動値
	/// <summary>
	/// Per-step displacement. ListUpdate zeroes it at the start of every running call and then adds
	/// eacv once, so after an update it equals eacv, or stays zero if the step was held by hit
	/// stop.
	/// </summary>
	private float eavx = 0, eavy = 0, eavz = 0;    //実行からの移動値
	/// <summary>
	/// Persists between steps and is copied into eav each step, so it acts as the distance moved
	/// per step. Branches that change it over time, such as the -1.5 per step in family 23 variant
	/// 7, produce curved or changing motion.
	/// </summary>
	private float eacvx = 0, eacvy = 0, eacvz = 0; //変化値（加速度）
	/// <summary>
	/// Hit flag. EBorn defaults it to 1. Branches use 0 to start disabled and 2 or 3 for long-lived
	/// sentinel pieces, and ListUpdate turns it on or off at set steps for some types.
	/// </summary>
	private int hitf;              //反射フラグ

	/// <summary>
	/// Six-value hit box. Entries 0 and 3 are usually derived from the x offset and entry 1 is
	/// nudged per type. Entry 0 is multiplied by eahoko at the end of EBorn, so it changes sign
	/// with facing.
	/// </summary>
	private float[] hitr = new float[6]; //ヒット判定範囲
	/// <summary>
	/// EBorn resets it to {-1} on every call.
	/// </summary>
	private int[] anit = new int[1];     //アイテム情報

	//キャラクター画像リスト（2人分）
	private Sprite[,] Chr = new Sprite[2,8];

	//スプライト情報用
	private Transform eaTR;
	/// <summary>
	/// Children named Parts_0 and Parts_1. Their local rotation is set by type branches, and
	/// rotations persist until another branch assigns them.
	/// </summary>
	private Transform[] eacTR = new Transform[2];           //2D用トランスフォームコンポーネント
	/// <summary>
	/// Renderers of the two children. Sprite swaps and flips are always applied to both together.
	/// Only index 0 receives the tint chosen in EBorn, and index 1 is kept one sorting order above
	/// index 0.
	/// </summary>
	private SpriteRenderer[] eacSR = new SpriteRenderer[2]; //2D用スプライトレンダラーコンポーネント
	/// <summary>
	/// Once true, ListUpdate returns at once. Only EBorn clears it again.
	/// </summary>
	private bool destroyf = false;     //捨て判定フラグ

	//他Prefab参照用
	private Game_PlayerBorn plpOB;
	/// <summary>
	/// Spawner used for relay copies and chained pieces; the calls always pass skillcolor 1 and a
	/// zeroed five-entry settings array.
	/// </summary>
	private Game_EffectABorn eapOB;
	private Game_EffectBBorn ebpOB;

	private Game_FinishJudge bgFJ;
	/// <summary>
	/// Used by families 31 and 53 to play a sound at step 32; the volume is scaled by
	/// Title_ButtonCtrl.sevol.
	/// </summary>
	private SoundManager soundM;

	/// <summary>
	/// Advances the effect by one step, and the order inside matters. First the type switch reacts
	/// to eat, then eat increments, then the removal checks run. After that, eacv is applied to eav
	/// and the offset, and finally the position is written. A flagged effect does nothing, and
	/// outside game states 0–2 nothing changes at all. eav is zeroed as soon as the state check
	/// passes, even if the pause gate below then blocks the rest.
	/// </summary>
	public void ListUpdate () { //更新

		// A flagged effect stays inert until EBorn reuses it or DestroyObject is called, so a
		// branch that sets destroyf ends all further motion and timed events.
		if (destroyf == true) { //捨て
			return;
		}

		/*ゲームの状態が
			-1:入力モード
			0:カウントダウン中
			1:ゲーム中
			2:終了演出中
			-2:結果発表*/
		if (Game_FinishJudge.gamef == 0 || Game_FinishJudge.gamef == 1 || Game_FinishJudge.gamef == 2) {

			//エフェクト挙動処理
			eavx = 0f; eavy = 0f; eavz = 0f; //初期化
			// Everything below, the position write included, runs only while pausef is -20 or
			// lower. Otherwise eat, the offset and the sprite stay where they are for this call.
			if (Game_FinishJudge.pausef <= -20) { //止まる前の状態まで達したら
				// The timeline only advances while the owner is not in hit stop, unless the effect
				// moves on its own (eatrace false), in which case the owner's hit stop is ignored.
				// The owner entry is read in both cases, so eaid must stay valid for non-tracing
				// effects too.
				if (plpOB.plList[eaid].GetHitStopTime() <= 0 || eatrace == false) { //ヒット時ストップ中は停止
					int a;
					//特殊処理
					switch (ean[0]) { //処理で使用するアニメーション
						case -1: //オープニング演出
							// EBorn gives this countdown eatlimit = (ean[2]+1)*5, so slots 1 to 4
							// appear at fifths of the life. With ean[2] = 2 the limit is 15 and
							// the changes fall on eat 3, 6, 9 and 12. With ean[2] = 0 they fall on
							// eat 1 to 4.
							if (ean[1] == 0) { //カウント
								if (eat == (eatlimit / 5)) {
									for (a = 0; a < 2; a++) {
										eacSR[a].sprite = Chr[a,1];
									}
								}
								if (eat == (eatlimit / 5) * 2) {
									for (a = 0; a < 2; a++) {
										eacSR[a].sprite = Chr[a, 2];
									}
								}
								if (eat == (eatlimit / 5) * 3) {
									for (a = 0; a < 2; a++) {
										eacSR[a].sprite = Chr[a, 3];
									}
								}
								if (eat == (eatlimit / 5) * 4) {
									for (a = 0; a < 2; a++) {
										eacSR[a].sprite = Chr[a, 4];
									}
								}
							}
							break;
						case 0: //通常攻撃1～4発目
						case 11:
							switch (ean[1]) {
								// Variant 5 is a free shot from EBorn. From the second update (eat
								// 1) its box offset is zeroed and entry 3 fixed at 24. This
								// replaces the spawn-time values, which for eatx 17 are -2.5 and
								// 29.
								case 5: //崩撃用
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 24f;
									}
									break;
								// Plays sprite slots 1, 2, 3, 2, 1, 0 across eatlimit−8 steps
								// split into sixths, shifted by ean[2]*4 so that sibling pieces
								// start in turn. Example: eatlimit 32 and ean[2] 1 give a step of
								// (32−8)/6 = 4, so the changes land at eat 4, 8, 12, 20, 24 and
								// 28. Piece 0 changes at eat 0, on its first update.
								case 6: //1発目
									if (eat == (ean[2] * 4)) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
										}
									}
									if (eat == ((eatlimit - 8) / 6) + (ean[2] * 4)) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 2];
										}
									}
									if (eat == ((eatlimit - 8) / 6) * 2 + (ean[2] * 4)) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 3];
										}
									}
									if (eat == ((eatlimit - 8) / 6) * 4 + (ean[2] * 4)) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 2];
										}
									}
									if (eat == ((eatlimit - 8) / 6) * 5 + (ean[2] * 4)) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
										}
									}
									if (eat == (eatlimit - 8) + (ean[2] * 4)) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 0];
										}
									}
									break;
							}
							break;
						case 1: //通常攻撃2～4発目
						case 12:
							switch (ean[1]) {
								case 5: //崩撃用
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 24f;
									}
									break;
								// Every 4 steps the piece jumps to the mirrored side of the owner.
								// At eat mod 8 = 4, eatx, eatz and hitr[0] are negated together
								// and the children turn 180°; at the next multiple of 8 all three
								// are negated back and the children return to 0°. With eatx 12
								// facing right, the piece sits at +18 for eat 0–3, at −18 for eat
								// 4–7 and at +18 again from eat 8.
								case 8: //1発目
									if (eat > 0) {
										if (eat % 8 == 4) {
											eatx = -eatx;
											eatz = -eatz;
											hitr[0] = -hitr[0];
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 180f);
											}

										}
										if (eat % 8 == 0) {
											eatx = -eatx;
											eatz = -eatz;
											hitr[0] = -hitr[0];
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 0f);
											}
										}
									}
									break;
							}
							break;
						case 2: //通常攻撃5発目
						case 13:
							switch (ean[1]) {
								case 5: //崩撃用
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 24f;
									}
									break;
								// Free-standing wave from EBorn with x speed (ean[2]+0.5)*3.25 in
								// the facing direction. After its box is recentred at eat 1, it
								// reverses at half life.
								case 6: //振動波
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 24f;
									}
									// The x velocity changes sign at eat = eatlimit/2, so the
									// piece retraces its path. With eatlimit 20 it moves outward
									// for eat 0–9 and back for eat 10–20, one step more than it
									// went out because eat 20 still runs.
									if (eat == (eatlimit / 2)) { //方向転換
										eacvx = -eacvx;
									}
									break;
								case 7: //ハンマー突き
									// The piece circles the owner. The angle advances 30° per
									// step, which is one turn every 12 steps, and ean[2]*4 adds
									// 120° of phase per piece so pieces 0, 1 and 2 sit evenly
									// around the ring. The ring spans ±28 in x and ±4 in z. For
									// example, ean[2] = 1 at eat 2 gives an angle of 180°, eatx
									// −28*eahoko and eatz 0.
									eatx = Mathf.Cos(((eat + (ean[2] * 4)) * 30) * Mathf.Deg2Rad) * 28f * eahoko;
									eatz = Mathf.Sin(((eat + (ean[2] * 4)) * 30) * Mathf.Deg2Rad) * 4f;
									// Relay spawn: at eat 4 a fresh copy with the same code is
									// created at the owner's position, but only if the owner's
									// GetAttackTime() is at least pfatdietime plus this piece's
									// eatlimit. With dietime 10 and eatlimit 10, the attack time
									// must be 20 or more; otherwise no copy is made and the chain
									// ends when this piece runs out.
									if (eat == 4 && plpOB.plList[eaid].GetAttackTime() >= (Game_PlayerBorn.pfatdietime[eaid,eaattackn] + eatlimit)) {
										eapOB.EffectABorn(new int[] { ean[0], ean[1], ean[2] }, plpOB.plList[eaid].GetPos().x, plpOB.plList[eaid].GetPos().y, plpOB.plList[eaid].GetPos().z, eahoko, eaid, eaattackn, 1, new float[] { 0f, 0f, 0f, 0f, 0f });
									}
									// From eat 2 the children turn a quarter every 2 steps: 0°,
									// 90°, 180° and 270° at eat mod 8 = 0, 2, 4 and 6, one full
									// spin per 8 steps. Before eat 2 they keep whatever rotation
									// they already had.
									if (eat > 0) {
										if (eat % 8 == 0) {
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 0f);
											}
										}
										if (eat % 8 == 2) {
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 90f);
											}
										}
										if (eat % 8 == 4) {
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 180f);
											}
										}
										if (eat % 8 == 6) {
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 270f);
											}
										}
									}
									break;
							}
							break;
						case 3: //スラッシュ突き
						case 14:
							// Only variant 5 reacts here. Its box is recentred at eat 1, and from
							// eat 2 onward flipY toggles on every even step.
							if (ean[1] == 5) {
								if (eat == 1) {
									hitr[0] = 0f; //ヒット範囲のスキマを調整
									hitr[3] = 24f;
								}
								// Toggling rather than assigning means the visible orientation
								// depends on the flipY value at spawn. That value is set only by
								// branches that assign it, so it may come from an earlier use of
								// this instance.
								if (eat > 0 && eat % 2 == 0) {
									for (a = 0; a < 2; a++) {
										eacSR[a].flipY = !eacSR[a].flipY;
									}
								}
							}
							break;
						case 4: //振動波
						case 15:
							switch (ean[1]) {
								case 5:
								case 7:
									// Slots 1 and 2 appear at four and five sixths of the life.
									// With eatlimit 30 that is eat 20 and 25; until then slot 0
									// shows.
									if (eat == ((eatlimit / 6) * 4)) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
										}
									}
									if (eat == ((eatlimit / 6) * 5)) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 2];
										}
									}
									break;
								// Uses the same 12-step orbit (radius 28 in x, 4 in z), the same
								// 120° phase per piece and the same relay spawn at eat 4 as the
								// thrust variant of family 2/13.
								case 6: //ハンマー
									eatx = Mathf.Cos(((eat + (ean[2] * 4)) * 30) * Mathf.Deg2Rad) * 28f * eahoko;
									eatz = Mathf.Sin(((eat + (ean[2] * 4)) * 30) * Mathf.Deg2Rad) * 4f;
									if (eat == 4 && plpOB.plList[eaid].GetAttackTime() >= (Game_PlayerBorn.pfatdietime[eaid, eaattackn] + eatlimit)) {
										eapOB.EffectABorn(new int[] { ean[0], ean[1], ean[2] }, plpOB.plList[eaid].GetPos().x, plpOB.plList[eaid].GetPos().y, plpOB.plList[eaid].GetPos().z, eahoko, eaid, eaattackn, 1, new float[] { 0f, 0f, 0f, 0f, 0f });
									}
									if (eat > 0) {
										if (eat % 8 == 0) {
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 0f);
											}
										}
										if (eat % 8 == 2) {
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 90f);
											}
										}
										if (eat % 8 == 4) {
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 180f);
											}
										}
										if (eat % 8 == 6) {
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 270f);
											}
										}
									}
									break;
							}
							break;
						case 6: //通常攻撃1～2発目
						case 17:
							switch (ean[1]) {
								case 6: //1発目
									// Sets the hit flag to 1 at eat 4. EBorn already starts this
									// variant at 1, so this only matters if something changed it
									// in between.
									if (eat == 4) { //今このタイミングだけ
										hitf = 1;
									}
									// Slots 1, 2, 1 and 0 at one, two, four and five sixths of the
									// life. With eatlimit 24 the changes fall on eat 4, 8, 16 and
									// 20.
									if (eat == (eatlimit / 6)) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
										}
									}
									if (eat == (eatlimit / 6) * 2) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 2];
										}
									}
									if (eat == (eatlimit / 6) * 4) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
										}
									}
									if (eat == (eatlimit / 6) * 5) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 0];
										}
									}
									break;
								case 7:
									if (eat == 0) {
										// On the first update the free piece is clamped into the
										// visible field, centred on the scroll position
										// Game_FieldScrl.scrx, with a margin set by ean[2] mod 5
										// (the subtraction form equals % for non-negative values).
										// Remainder 0 gives a margin of 24 (±156), 2 gives ±180,
										// and 4 gives −24, which widens the bounds to ±204.
										if (eax < Game_FieldScrl.scrx - 180f + ((2 - (ean[2] - ((ean[2] / 5) * 5))) * 12f)) {
											eax = Game_FieldScrl.scrx - 180f + ((2 - (ean[2] - ((ean[2] / 5) * 5))) * 12f);
										} else if (Game_FieldScrl.scrx + 180f - ((2 - (ean[2] - ((ean[2] / 5) * 5))) * 12f) < eax) {
											eax = Game_FieldScrl.scrx + 180f - ((2 - (ean[2] - ((ean[2] / 5) * 5))) * 12f);
										}
									}
									// EBorn spawns this variant with hitf 0. It becomes 1 at eat
									// 4, and this method does not clear it again.
									if (eat == 4) { //1フレーム
										hitf = 1;
									}
									if (eat == (eatlimit / 6)) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
										}
									}
									if (eat == (eatlimit / 6) * 2) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 2];
										}
									}
									if (eat == (eatlimit / 6) * 4) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
										}
									}
									if (eat == (eatlimit / 6) * 5) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 0];
										}
									}
									break;
								case 8:
									// Only one change for this variant: slot 1 at five sixths of
									// the life, for example eat 20 when eatlimit is 24.
									if (eat == (eatlimit / 6) * 5) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
										}
									}
									break;
							}
							break;
						case 7: //通常攻撃3発目
						case 18:
							if (ean[1] == 7) {
								if (eat == 1) {
									hitr[0] = 0f; //ヒット範囲のスキマを調整
									hitr[3] = 24f;
								}
								// Slots 1, 2 and 3 at each quarter of the life. With eatlimit 20
								// the changes fall on eat 5, 10 and 15, and integer division drops
								// any remainder.
								if (eat == (eatlimit / 4)) {
									for (a = 0; a < 2; a++) {
										eacSR[a].sprite = Chr[a, 1];
									}
								}
								if (eat == (eatlimit / 4) * 2) {
									for (a = 0; a < 2; a++) {
										eacSR[a].sprite = Chr[a, 2];
									}
								}
								if (eat == (eatlimit / 4) * 3) {
									for (a = 0; a < 2; a++) {
										eacSR[a].sprite = Chr[a, 3];
									}
								}
							}
							break;
						case 8: //通常攻撃4発目
						case 19:
							switch (ean[1]) {
								case 6: //振動波
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 24f;
									}
									break;
								case 8: //拳
									if (eat == (eatlimit / 6) * 5) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
										}
									}
									break;
							}
							break;
						case 9: //スライド
						case 20:
							switch (ean[1]) {
								case 5: //崩撃
								case 6: //キック
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 24f;
									}
									break;
							}
							break;
						case 10: //雷撃
						case 21:
							// Lightning bolt that is tracing and moves forward at 5.25 per step
							// from EBorn. It reverses at half life and only starts flickering
							// after that.
							if (ean[1] == 6) {
								if (eat == 1) {
									hitr[0] = 0f; //ヒット範囲のスキマを調整
									hitr[3] = 24f;
								}
								// This reverses the x velocity at half life, so the bolt comes
								// back along its outgoing path.
								if (eat == (eatlimit / 2)) { //方向転換
									eacvx = -eacvx;
								}
								// From half life on, slots 1 and 3 alternate every 2 steps,
								// starting with slot 1 exactly at eatlimit/2. With eatlimit 20,
								// slot 1 shows at eat 10, 14 and 18, and slot 3 at 12, 16 and 20.
								if (eat >= (eatlimit / 2)) {
									if ((eat - (eatlimit / 2)) % 4 == 0) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
										}
									}
									if ((eat - (eatlimit / 2)) % 4 == 2) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 3];
										}
									}
								}
							}
							break;
						case 23: //カルラ斬り
							switch (ean[1]) {
								case 5: //崩撃
								case 6: //キック
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 24f;
									}
									break;
								case 7: //打ち上げ後
									// Gravity: 1.5 is taken off the vertical speed every step
									// before it is applied, starting from 12 set by EBorn. The
									// rises are 10.5, 9, 7.5 and so on down to 0 on the eighth
									// update, 42 units in all, after which the piece falls.
									eacvy = eacvy - 1.5f; //自由落下
									// The height test uses the position before this step's move is
									// applied, so the piece is flagged on the first update that
									// starts at or below 12 and still moves once more.
									if (eay <= 12) {
										destroyf = true;
									}
									// The exact comparison works because 12 and 1.5 are exactly
									// representable, so the eighth subtraction yields 0.0 exactly.
									// At that step both sprites are mirrored on X for the rest of
									// the piece's life.
									if (eacvy == 0f) {
										for (a = 0; a < 2; a++) {
											eacSR[a].flipX = true;
										}
									}
									break;
							}
							break;
						case 24: //キック
							if (ean[1] == 5 && eat == 1) {
								hitr[0] = 0f; //ヒット範囲のスキマを調整
								hitr[3] = 24f;
							}
							break;
						case 25: //キック
							// Variant 6 jumps between fixed poses. After the box is set at eat 1,
							// the piece moves to new offsets and sprites at one and two thirds of
							// the life.
							if (ean[1] == 6) {
								if (eat == 1) {
									hitr[0] = 0f; //ヒット範囲のスキマを調整
									hitr[3] = 32f;
								}
								// At one third the piece moves to (29, 17, 0) with slot 1. At two
								// thirds it moves to (18, 17, 4) with slot 2, turned upside down.
								// x is multiplied by eahoko here because these values replace the
								// mirrored offset set by EBorn.
								if (eat == (eatlimit / 3)) {
									eatx = 29f * eahoko;
									eaty = 17f;
									eatz = 0f;
									for (a = 0; a < 2; a++) {
										eacSR[a].sprite = Chr[a, 1];
									}
								}
								if (eat == (eatlimit / 3) * 2) {
									eatx = 18f * eahoko;
									eaty = 17f;
									eatz = 4;
									for (a = 0; a < 2; a++) {
										eacSR[a].sprite = Chr[a, 2];
										eacSR[a].flipY = true;
									}
								}
							}
							break;
						case 26: //雷撃後
							switch (ean[1]) { 
								case 5: //崩撃
								case 6: //雷撃
								case 7: //キック
									// Pieces 0 and 1 walk opposite halves of one loop. Every 2
									// steps piece 0 moves through (8,10), (0,10), (−8,10), (−8,18)
									// and piece 1 through (−8,26), (0,26), (8,26), (8,18).
									// Together they trace a 16-by-16 rectangle centred at (0,18)
									// beside the owner, with x mirrored by facing.
									switch (ean[2]) {
										case 0: //前進
											// Nothing changes at eat 0, so the first update keeps
											// the spawn pose from EBorn. From eat 2 the pose,
											// sprite and rotation follow eat mod 8 as described
											// above.
											if (eat > 0) {
												if (eat % 8 == 0) {
													eatx = 8f * eahoko;
													eaty = 10f;
												}
												if (eat % 8 == 2) {
													eatx = 0f * eahoko;
													eaty = 10f;
												}
												if (eat % 8 == 4) {
													eatx = -8f * eahoko;
													eaty = 10f;
												}
												if (eat % 8 == 6) {
													eatx = -8f * eahoko;
													eaty = 18f;
												}
												// Sprites alternate every 2 steps, slot 0 at
												// multiples of 4 and slot 1 at eat mod 4 = 2. The
												// rotation changes only twice per 8-step cycle, at
												// eat mod 8 = 0 and 4.
												if (eat % 4 == 0) {
													for (a = 0; a < 2; a++) {
														eacSR[a].sprite = Chr[a, 0];
													}
												}
												if (eat % 4 == 2) {
													for (a = 0; a < 2; a++) {
														eacSR[a].sprite = Chr[a, 1];
													}
												}
												if (eat % 8 == 0) {
													for (a = 0; a < 2; a++) {
														eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 270f);
													}
												}
												if (eat % 8 == 4) {
													for (a = 0; a < 2; a++) {
														eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 180f);
													}
												}
											}
											break;
										// This piece takes the upper edge of the loop. Its
										// rotations are 90° and 0°, where piece 0 uses 270° and
										// 180°.
										case 1: //後退
											if (eat > 0) {
												if (eat % 8 == 0) {
													eatx = -8f * eahoko;
													eaty = 26f;
												}
												if (eat % 8 == 2) {
													eatx = 0f * eahoko;
													eaty = 26f;
												}
												if (eat % 8 == 4) {
													eatx = 8f * eahoko;
													eaty = 26f;
												}
												if (eat % 8 == 6) {
													eatx = 8f * eahoko;
													eaty = 18f;
												}
												if (eat % 4 == 0) {
													for (a = 0; a < 2; a++) {
														eacSR[a].sprite = Chr[a, 0];
													}
												}
												if (eat % 4 == 2) {
													for (a = 0; a < 2; a++) {
														eacSR[a].sprite = Chr[a, 1];
													}
												}
												if (eat % 8 == 0) {
													for (a = 0; a < 2; a++) {
														eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 90f);
													}
												}
												if (eat % 8 == 4) {
													for (a = 0; a < 2; a++) {
														eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 0f);
													}
												}
											}
											break;
									}
									break;
							}
							break;
						case 27: //黄泉返し
							if (ean[1] == 5 && eat == 1) {
								hitr[0] = 0f; //ヒット範囲のスキマを調整
								hitr[3] = 24f;
							}
							break;
						case 28: //チャージ
							switch (ean[1]) {
								case 5: //中段
									// Variant 5 swaps sprites every 4 steps and mirrors on X every
									// 8. Over a 16-step cycle that gives four distinct looks: slot
									// 0 unmirrored, slot 1 unmirrored, slot 0 mirrored and slot 1
									// mirrored.
									if (eat > 0) {
										if (eat % 8 == 0) {
											for (a = 0; a < 2; a++) {
												eacSR[a].sprite = Chr[a, 0];
											}
										}
										if (eat % 8 == 4) {
											for (a = 0; a < 2; a++) {
												eacSR[a].sprite = Chr[a, 1];
											}
										}
										// The flipX changes are tied to multiples of 16 and 8, so
										// the sequence starts unmirrored at eat 16. Before that,
										// flipX keeps its spawn value.
										if (eat % 16 == 0) {
											for (a = 0; a < 2; a++) {
												eacSR[a].flipX = false;
											}
										}
										if (eat % 16 == 8) {
											for (a = 0; a < 2; a++) {
												eacSR[a].flipX = true;
											}
										}
									}
									break;
								case 6: //カルラ斬り
									// On the first update the free piece is clamped to within 180
									// of the scroll centre. eavx is always zero at this point
									// because it was reset at the top of the call, so only eax
									// itself is compared.
									if (eat == 0) {
										if (eax + eavx < Game_FieldScrl.scrx - 180f) {
											eax = Game_FieldScrl.scrx - 180f;
										} else if (Game_FieldScrl.scrx + 180f < eax + eavx) {
											eax = Game_FieldScrl.scrx + 180f;
										}
									}
									if (eat == 4) { //1フレーム
										hitf = 1;
									}
									// Vertical speed is zero on odd steps and −36 on even ones
									// from eat 2, so the piece drops 36 units every other step.
									eacvy = 0f;
									// The checks look ahead to where this step would put the
									// piece. Starting 198 above ground (column row 0 in EBorn),
									// the piece falls to 162, 126, 90 and 54. On the next drop the
									// lookahead gives 18, which is under 36, so the sprite
									// switches; the drop after that would go below 0, so the piece
									// is flagged.
									if (eat > 0 && eat % 2 == 0) {
										eacvy = -36f;
										if (eay + eacvy < 0f) {
											destroyf = true;
										} else if (eay + eacvy < 36f) {
											// The piece whose index has remainder 4 is flagged as
											// soon as it would enter the low band. The others
											// switch to slot 1 upright and keep falling until the
											// ground check flags them.
											if (ean[2] % 5 == 4) {
												destroyf = true;
											} else {
												for (a = 0; a < 2; a++) {
													eacSR[a].sprite = Chr[a, 1];
													eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 0f);
												}
											}
										}
									}
									break;
							}
							break;
						case 29: //デストラクションアンチスフィア
							switch (ean[1]) {
								case 5: //偶数番は打ち上げ
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 12f;
									}
									// Variant 5 flies out at (ean[2]+1)*8.25 per step and reverses
									// at half life. With eatlimit 20 it travels 10 steps out
									// before turning.
									if (eat == (eatlimit / 2)) { //方向転換
										eacvx = -eacvx;
									}
									break;
								case 6: //奇数番は3軸回転
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 12f;
									}
									// Steers the piece around a square by replacing its velocity
									// at eat 3, 7, 11 and 15: forward, down, back, up, each scaled
									// by ean[2]+1. For piece 0 the path is up 18 over eat 0–2
									// (speed 6 from EBorn), forward 36 over eat 3–6, down 24, back
									// 36, then up until the end.
									if (eat == 3) {
										eacvx = 9f * (ean[2] + 1f) * eahoko;
										eacvy = 0f;
									}
									// Each new velocity holds until the next change because eacv
									// persists between steps, so every segment after the first
									// lasts 4 steps.
									if (eat == 7) {
										eacvx = 0f;
										eacvy = -6f * (ean[2] + 1f);
									}
									if (eat == 11) {
										eacvx = -9f * (ean[2] + 1f) * eahoko;
										eacvy = 0f;
									}
									if (eat == 15) {
										eacvx = 0f;
										eacvy = 6f * (ean[2] + 1f);
									}

									break;
							}
							break;
						case 30: //カルラブレイク
							switch (ean[1]) {
								case 5: //チャージ振動波
									// Only one change for variant 5: slot 1 at five sixths of the
									// life.
									if (eat == (eatlimit / 6) * 5) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
										}
									}
									break;
								case 6: //通常時ガード解除構え
									// The guard pose has a fixed 3642-step life from EBorn. Intro
									// sprites appear at eat 4, 8 and 12. The hit flag switches on
									// at eat 60 and is never cleared here. The outro steps back
									// through slots 2, 1 and 0 at eat 3612, 3614 and 3616, and the
									// effect is flagged when eat reaches 3643.
									if (eat == 4) { //発動硬直
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
										}
									}
									if (eat == 8) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 2];
										}
									}
									if (eat == 12) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 3];
										}
									}
									if (eat == 60) { //構え開始
										hitf = 1;
									}
									if (eat == 3612) { //終わり
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 2];
										}
									}
									if (eat == 3614) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
										}
									}
									if (eat == 3616) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 0];
										}
									}
									break;
								case 7: //重力波構え
									// Two separate tests on eat 1 are needed. The first fixes the
									// box, and the second places the piece on the first of four
									// poses.
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 32f;
									}
									// Poses at eat 1, 3, 5 and 7 sit on a circle of radius 11.5
									// around (21.5, 25.5): top, front, bottom, back. The child
									// rotation matches each position, 90°, 0°, 270° and 180°. The
									// hit flag is on for the first three poses and off at the
									// last, which is also the spawn pose from EBorn.
									if (eat == 1) { //上
										eatx = 21.5f * eahoko;
										eaty = 37f;
										hitf = 1;
										for (a = 0; a < 2; a++) {
											eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 90f);
										}
									}
									if (eat == 3) {
										eatx = 33f * eahoko;
										eaty = 25.5f;
										hitf = 1;
										for (a = 0; a < 2; a++) {
											eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 0f);
										}
									}
									if (eat == 5) { //上
										eatx = 21.5f * eahoko;
										eaty = 14f;
										hitf = 1;
										for (a = 0; a < 2; a++) {
											eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 270f);
										}
									}
									if (eat == 7) {
										eatx = 10f * eahoko;
										eaty = 25.5f;
										hitf = 0;
										for (a = 0; a < 2; a++) {
											eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 180f);
										}
									}
									break;
							}
							break;
						case 31: //ボディブロー
							switch (ean[1]) {
								case 3:
								case 6:
									// Slots 1, 2 and 3 at each quarter of the life, for example
									// eat 5, 10 and 15 with eatlimit 20.
									if (eat == (eatlimit / 4)) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
										}
									}
									if (eat == (eatlimit / 4) * 2) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 2];
										}
									}
									if (eat == (eatlimit / 4) * 3) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 3];
										}
									}
									break;
								case 5: //ラッシュ
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 12f;
									}
									// The quarter-turn spin runs only while eat is 1–31. From eat
									// 32 the piece switches to its second phase and the rotation
									// is pinned to 0°.
									if (eat > 0 && eat < 32) {
										if (eat % 8 == 0) {
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 0f);
											}
										}
										if (eat % 8 == 2) {
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 90f);
											}
										}
										if (eat % 8 == 4) {
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 180f);
											}
										}
										if (eat % 8 == 6) {
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 270f);
											}
										}
									}
									// Second phase at eat 32: a sound plays, forward speed is
									// halved (5.25 from EBorn becomes 2.625), the sprite becomes
									// slot 1 upright and the hit box is replaced by a larger one.
									// Slots 2, 3 and 4 then follow every 2 steps until the 40-step
									// life ends.
									if (eat == 32) { //中継
										soundM.sePlay(56, 0.075f * Title_ButtonCtrl.sevol); //Slash1
										eacvx = eacvx / 2f;
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
											eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 0f);
										}
										// This assigns a new array rather than changing entries,
										// so hitr[0] is 0 for both facings from here on.
										hitr = new float[] { 0f, 0f, 0f, 24f, 24f, 32f };
									}
									if (eat == 34) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 2];
										}
									}
									if (eat == 36) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 3];
										}
									}
									if (eat == 38) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 4];
										}
									}
									break;
								case 7: //キック
									// Slots 1 and 2 at four and five sixths of the life.
									if (eat == ((eatlimit / 6) * 4)) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
										}
									}
									if (eat == ((eatlimit / 6) * 5)) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 2];
										}
									}
									break;
							}
							break;
						case 32: //ローキック
							switch (ean[1]) {
								case 5: //Wキック
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 24f;
									}
									// Variant 5 recentres its box at eat 1, then toggles flipY
									// every even step, the same pattern as the thrust family.
									if (eat > 0 && eat % 2 == 0) {
										for (a = 0; a < 2; a++) {
											eacSR[a].flipY = !eacSR[a].flipY;
										}
									}
									break;
								case 7:
									if (eat > 0) {
										// Variant 7 alternates slots 1 and 0 every 2 steps from
										// eat 2: slot 0 at eat mod 4 = 2 and slot 1 at multiples
										// of 4. EBorn gives this variant an 8-step life, so the
										// alternation shows at eat 2, 4, 6 and 8.
										if (eat % 4 == 0) {
											for (a = 0; a < 2; a++) {
												eacSR[a].sprite = Chr[a, 1];
											}
										}
										if (eat % 4 == 2) {
											for (a = 0; a < 2; a++) {
												eacSR[a].sprite = Chr[a, 0];
											}
										}
									}
									break;
							}
							break;
						case 33: //ドラゴンアッパー
							switch (ean[1]) {
								case 0: //ドラゴンアッパー
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 24f;
									}
									break;
								case 1: //ドラゴンアッパー振動
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 32f;
									}
									// Chain building: on its second update each piece with index
									// below 11 spawns the next index at the owner's current
									// position. EBorn places that next piece 24 further along x
									// (offset ean[2]*24+14), so a chain started at 0 ends with 12
									// pieces reaching out to 278.
									if (eat == 1 && ean[2] < 11) { //上に次の分を出す
										eapOB.EffectABorn(new int[] { ean[0], ean[1], ean[2] + 1 }, plpOB.plList[eaid].GetPos().x, plpOB.plList[eaid].GetPos().y, plpOB.plList[eaid].GetPos().z, eahoko, eaid, eaattackn, 1, new float[] { 0f, 0f, 0f, 0f, 0f });
									}
									break;
								case 2: //ドラゴンハンマ
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 24f;
									}
									break;
								case 3: //ドラゴンスラッシュ
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 24f;
									}
									break;
								case 4: //ハンマー振動
									// Same orbit and relay rule as the hammer variants above. The
									// ring spans ±24 in x and ±5 in z, and a full turn still takes
									// 12 steps.
									eatx = Mathf.Cos(((eat + (ean[2] * 4)) * 30) * Mathf.Deg2Rad) * 24f * eahoko;
									eatz = Mathf.Sin(((eat + (ean[2] * 4)) * 30) * Mathf.Deg2Rad) * 5f;
									if (eat == 4 && plpOB.plList[eaid].GetAttackTime() >= (Game_PlayerBorn.pfatdietime[eaid, eaattackn] + eatlimit)) {
										eapOB.EffectABorn(new int[] { ean[0], ean[1], ean[2] }, plpOB.plList[eaid].GetPos().x, plpOB.plList[eaid].GetPos().y, plpOB.plList[eaid].GetPos().z, eahoko, eaid, eaattackn, 1, new float[] { 0f, 0f, 0f, 0f, 0f });
									}
									// On top of the orbit, slots 1, 2 and 3 appear at each quarter
									// of the life.
									if (eat == (eatlimit / 4)) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
										}
									}
									if (eat == (eatlimit / 4) * 2) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 2];
										}
									}
									if (eat == (eatlimit / 4) * 3) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 3];
										}
									}
									break;
							}
							break;
						case 34: //ジャックナイフ
							switch (ean[1]) {
								case 1: //ドラゴンアッパー振動
								case 7: //ドラゴンキック
									if (eat > 0) {
										if (eat % 8 == 4) {
											eatx = -eatx;
											eatz = -eatz;
											hitr[0] = -hitr[0];
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 180f);
											}
										}
										if (eat % 8 == 0) {
											eatx = -eatx;
											eatz = -eatz;
											hitr[0] = -hitr[0];
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 0f);
											}
										}
									}
									break;
								case 5: //崩撃
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 32f;
									}
									// The piece cycles through four fixed offsets every 2 steps
									// while eat is above 0 and below eatlimit: (0,63), (30,38),
									// (5,8) and (−25,33), with rotations 90°, 0°, 270° and 180°.
									// Because of the upper bound, the final step keeps the last
									// pose.
									if (eat > 0 && eat < eatlimit) {
										if (eat % 8 == 0) {
											eatx = 0f * eahoko;
											eaty = 63f;
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 90f);
											}
										}
										if (eat % 8 == 2) {
											eatx = 30f * eahoko;
											eaty = 38f;
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 0f);
											}
										}
										if (eat % 8 == 4) {
											eatx = 5f * eahoko;
											eaty = 8f;
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 270f);
											}
										}
										if (eat % 8 == 6) {
											eatx = -25f * eahoko;
											eaty = 33f;
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 180f);
											}
										}
									}
									break;
								case 6: //キック
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 12f;
									}
									// The same staggered sixths as other variants, but spread over
									// eatlimit−12. The hit flag also turns on with slot 1 and off
									// with slot 0. Example: eatlimit 36 and piece 0 give a step of
									// 4, so the flag is on at eat 0, slots change at 4, 8, 16 and
									// 20, and the flag goes off at 24.
									if (eat == (ean[2] * 4)) {
										hitf = 1;
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
										}
									}
									// Each piece is offset by ean[2]*4, so piece 1 runs the same
									// sequence 4 steps later than piece 0.
									if (eat == ((eatlimit - 12) / 6) + (ean[2] * 4)) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 2];
										}
									}
									if (eat == ((eatlimit - 12) / 6) * 2 + (ean[2] * 4)) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 3];
										}
									}
									if (eat == ((eatlimit - 12) / 6) * 4 + (ean[2] * 4)) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 2];
										}
									}
									if (eat == ((eatlimit - 12) / 6) * 5 + (ean[2] * 4)) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
										}
									}
									if (eat == (eatlimit - 12) + (ean[2] * 4)) {
										hitf = 0;
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 0];
										}
									}
									break;
							}
							break;
						case 35: //斬舞始動
							if (ean[1] == 6) {
								if (eat == 1) {
									hitr[0] = 0f; //ヒット範囲のスキマを調整
									hitr[3] = 32f;
								}
								// At one third of the life the piece moves to (45, 29) with slot 1
								// upright. At two thirds it moves to (34, 27) with slot 2. These
								// replace the spawn offset, and x is multiplied by facing.
								if (eat == (eatlimit / 3)) {
									eatx = 45f * eahoko;
									eaty = 29f;
									for (a = 0; a < 2; a++) {
										eacSR[a].sprite = Chr[a, 1];
										eacSR[a].flipY = false;
									}
								}
								if (eat == (eatlimit / 3) * 2) {
									eatx = 34f * eahoko;
									eaty = 27f;
									for (a = 0; a < 2; a++) {
										eacSR[a].sprite = Chr[a, 2];
									}
								}
							}
							break;
						case 36: //乱撃
							switch (ean[1]) {
								case 6: //藍撃
									// The same relay orbit with a radius of 20 in x and 4 in z.
									eatx = Mathf.Cos(((eat + (ean[2] * 4)) * 30) * Mathf.Deg2Rad) * 20f * eahoko;
									eatz = Mathf.Sin(((eat + (ean[2] * 4)) * 30) * Mathf.Deg2Rad) * 4f;
									if (eat == 4 && plpOB.plList[eaid].GetAttackTime() >= (Game_PlayerBorn.pfatdietime[eaid, eaattackn] + eatlimit)) {
										eapOB.EffectABorn(new int[] { ean[0], ean[1], ean[2] }, plpOB.plList[eaid].GetPos().x, plpOB.plList[eaid].GetPos().y, plpOB.plList[eaid].GetPos().z, eahoko, eaid, eaattackn, 1, new float[] { 0f, 0f, 0f, 0f, 0f });
									}
									break;
								case 7:
									if (eat > 0) {
										// Mirror swap every 4 steps, as in the family 1/12 variant
										// 8 branch. The box offset flips with the piece so it
										// stays on the piece's side.
										if (eat % 8 == 4) {
											eatx = -eatx;
											eatz = -eatz;
											hitr[0] = -hitr[0];
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 180f);
											}
										}
										if (eat % 8 == 0) {
											eatx = -eatx;
											eatz = -eatz;
											hitr[0] = -hitr[0];
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 0f);
											}
										}
									}
									break;
							}
							break;
						case 38: //蹴舞始動
							switch (ean[1]) {
								case 5: //穿
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 12f;
									}
									break;
								case 6: //派生蹴り
									// EBorn spawns this kick with hitf 0, and it becomes 1 at eat
									// 4. It is free-moving and rises 4.75 per step, with a 16-step
									// life whose quarters (eat 4, 8, 12) carry the sprite changes
									// below.
									if (eat == 4) { //1フレーム
										hitf = 1;
									}
									if (eat == (eatlimit / 4)) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
										}
									}
									if (eat == (eatlimit / 4) * 2) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 2];
										}
									}
									if (eat == (eatlimit / 4) * 3) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 3];
										}
									}
									break;
								case 7: //蹴り
									// The same relay orbit with a radius of 15 in x and 3 in z.
									eatx = Mathf.Cos(((eat + (ean[2] * 4)) * 30) * Mathf.Deg2Rad) * 15f * eahoko;
									eatz = Mathf.Sin(((eat + (ean[2] * 4)) * 30) * Mathf.Deg2Rad) * 3f;
									if (eat == 4 && plpOB.plList[eaid].GetAttackTime() >= (Game_PlayerBorn.pfatdietime[eaid, eaattackn] + eatlimit)) {
										eapOB.EffectABorn(new int[] { ean[0], ean[1], ean[2] }, plpOB.plList[eaid].GetPos().x, plpOB.plList[eaid].GetPos().y, plpOB.plList[eaid].GetPos().z, eahoko, eaid, eaattackn, 1, new float[] { 0f, 0f, 0f, 0f, 0f });
									}
									break;
							}
							break;
						case 39: //ドラゴン突き
							switch (ean[1]) {
								case 5: //蹴上げ
									switch (ean[2]) {
										case 0: //正面
											// Identical loop to family 26. EBorn spawns these
											// pieces 10 units higher (at y 20 or 36), but the
											// first pose change at eat 2 moves them onto the same
											// 16-by-16 rectangle centred at (0,18).
											if (eat > 0) {
												if (eat % 8 == 0) {
													eatx = 8f * eahoko;
													eaty = 10f;
												}
												if (eat % 8 == 2) {
													eatx = 0f * eahoko;
													eaty = 10f;
												}
												if (eat % 8 == 4) {
													eatx = -8f * eahoko;
													eaty = 10f;
												}
												if (eat % 8 == 6) {
													eatx = -8f * eahoko;
													eaty = 18f;
												}
												if (eat % 4 == 0) {
													for (a = 0; a < 2; a++) {
														eacSR[a].sprite = Chr[a, 0];
													}
												}
												if (eat % 4 == 2) {
													for (a = 0; a < 2; a++) {
														eacSR[a].sprite = Chr[a, 1];
													}
												}
												if (eat % 8 == 0) {
													for (a = 0; a < 2; a++) {
														eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 270f);
													}
												}
												if (eat % 8 == 4) {
													for (a = 0; a < 2; a++) {
														eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 180f);
													}
												}
											}
											break;
										case 1: //後ろ側
											if (eat > 0) {
												if (eat % 8 == 0) {
													eatx = -8f * eahoko;
													eaty = 26f;
												}
												if (eat % 8 == 2) {
													eatx = 0f * eahoko;
													eaty = 26f;
												}
												if (eat % 8 == 4) {
													eatx = 8f * eahoko;
													eaty = 26f;
												}
												if (eat % 8 == 6) {
													eatx = 8f * eahoko;
													eaty = 18f;
												}
												if (eat % 4 == 0) {
													for (a = 0; a < 2; a++) {
														eacSR[a].sprite = Chr[a, 0];
													}
												}
												if (eat % 4 == 2) {
													for (a = 0; a < 2; a++) {
														eacSR[a].sprite = Chr[a, 1];
													}
												}
												if (eat % 8 == 0) {
													for (a = 0; a < 2; a++) {
														eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 90f);
													}
												}
												if (eat % 8 == 4) {
													for (a = 0; a < 2; a++) {
														eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 0f);
													}
												}
											}
											break;
									}
									break;
								case 7: //ドラゴンキック
									if (eat > 0) {
										if (eat % 8 == 4) {
											eatx = -eatx;
											eatz = -eatz;
											hitr[0] = -hitr[0];
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 180f);
											}
										}
										if (eat % 8 == 0) {
											eatx = -eatx;
											eatz = -eatz;
											hitr[0] = -hitr[0];
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 0f);
											}
										}
									}
									break;
							}
							break;
						case 40: //フラフラ
							switch (ean[1]) {
								case 5: //ドラゴン立ち
									// Vertical bob: the piece drops 20 at eat mod 4 = 2 and
									// returns at the next multiple of 4, changing rotation each
									// time. It therefore alternates between its base height and 20
									// below, and eat 0–1 stay at the base.
									if (eat > 0) {
										if (eat % 4 == 0) {
											eaty += 20f;
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 90f);
											}
										}
										if (eat % 4 == 2) {
											eaty -= 20f;
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 270f);
											}
										}
									}
									break;
								case 6: //2WayBullet
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 24f;
									}
									if (eat > 0) {
										// Slots 1 and 0 alternate every 2 steps after the box is
										// recentred at eat 1.
										if (eat % 4 == 0) {
											for (a = 0; a < 2; a++) {
												eacSR[a].sprite = Chr[a, 1];
											}
										}
										if (eat % 4 == 2) {
											for (a = 0; a < 2; a++) {
												eacSR[a].sprite = Chr[a, 0];
											}
										}
									}
									break;
								case 7:
									if (eat > 0) {
										if (eat % 8 == 4) {
											eatx = -eatx;
											eatz = -eatz;
											hitr[0] = -hitr[0];
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 180f);
											}
										}
										if (eat % 8 == 0) {
											eatx = -eatx;
											eatz = -eatz;
											hitr[0] = -hitr[0];
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 0f);
											}
										}
									}
									break;
							}
							break;
						case 41: //2WayBullet
							if (ean[1] == 6) {
								if (eat == 1) {
									hitr[0] = 0f; //ヒット範囲のスキマを調整
									hitr[3] = 20f;
								}
								// This single-shot bullet moves 7.75 per step from EBorn and turns
								// back at half life, so it returns along its path.
								if (eat == (eatlimit / 2)) { //方向転換
									eacvx = -eacvx;
								}
							}
							break;
						case 42: //散弾
							if (ean[1] == 6) {
								if (eat == 1) {
									hitr[0] = 0f; //ヒット範囲のスキマを調整
									hitr[3] = 12f;
								}
								if (eat > 0) {
									// flipX toggles every 4 steps while sprites swap at eat mod 8
									// = 2 and 6. The combined look therefore repeats every 8
									// steps.
									if (eat % 4 == 0) {
										for (a = 0; a < 2; a++) {
											eacSR[a].flipX = !eacSR[a].flipX;
										}
									}
									if (eat % 8 == 2) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
										}
									}
									if (eat % 8 == 6) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 0];
										}
									}
								}
							}
							break;
						case 43: //パイ突き
							switch (ean[1]) { 
								case 5: //崩撃
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 24f;
									}
									break;
								case 6: //発射
									if (0 <= Game_PlayerBorn.plctrl[eaid] && Game_PlayerBorn.plctrl[eaid] < 4) { //自機
										eacvx = 0f;
										eacvz = 0f;
										// Human-controlled pieces (controller slots 0–3) are
										// steered each step by the owner's directional buttons at
										// 4.25 per axis. Up decreases z, down increases it, left
										// and right move x. Velocity is rebuilt from zero each
										// step, so releasing the buttons stops the piece.
										if (Game_GetButton.btn[Game_PlayerBorn.plctrl[eaid],0,1]) { //上
											eacvz -= 4.25f;
										}
										if (Game_GetButton.btn[Game_PlayerBorn.plctrl[eaid],0,0]) { //下
											eacvz += 4.25f;
										}
										if (Game_GetButton.btn[Game_PlayerBorn.plctrl[eaid],0,2]) { //左
											eacvx -= 4.25f;
										}
										if (Game_GetButton.btn[Game_PlayerBorn.plctrl[eaid],0,3]) { //右
											eacvx += 4.25f;
										}
									} else if (Game_PlayerBorn.plctrl[eaid] == (int)CTRL.CPU) { //敵
										// CPU-controlled pieces move toward the owner's target
										// position, each axis clamped to ±4.25 per step. A gap of
										// 10 in x gives 4.25, and a gap of 2 gives 2.
										eacvx = Mathf.Min(Mathf.Max(-4.25f, plpOB.plList[eaid].GetTargetPos().x - eax), 4.25f);
										eacvz = Mathf.Min(Mathf.Max(-4.25f, plpOB.plList[eaid].GetTargetPos().z - eaz), 4.25f);
									}
									// Keeps the piece inside the visible field in x. If the next
									// step would cross scrx ± 180, the piece is placed on the edge
									// and any velocity toward that edge is dropped. Example: at
									// scroll 0, x 178 with speed 4.25 would reach 182.25, so x
									// becomes 180 and the speed 0.
									if (eax + eacvx < Game_FieldScrl.scrx - 180f) {
										eax = Game_FieldScrl.scrx - 180f;
										eacvx = Mathf.Max(eacvx, 0f);
									} else if (Game_FieldScrl.scrx + 180f < eax + eacvx) {
										eax = Game_FieldScrl.scrx + 180f;
										eacvx = Mathf.Min(eacvx, 0f);
									}
									// The same edge rule for depth, with fixed bounds of −80 to 80
									// independent of scrolling.
									if (eaz + eacvz < -80f) {
										eaz = -80f;
										eacvz = Mathf.Max(eacvz, 0f);
									} else if (80f < eaz + eacvz) {
										eaz = 80f;
										eacvz = Mathf.Min(eacvz, 0f);
									}
									if (eat > 0) {
										if (eat % 4 == 0) {
											for (a = 0; a < 2; a++) {
												eacSR[a].sprite = Chr[a, 1];
											}
										}
										if (eat % 4 == 2) {
											for (a = 0; a < 2; a++) {
												eacSR[a].sprite = Chr[a, 0];
											}
										}
									}
									// Removed as soon as the owner leaves the attack that spawned
									// it, or when the owner's attack time falls to pfatdietime or
									// below. This is needed because the piece is non-tracing and
									// the generic owner checks do not apply to it.
									if (plpOB.plList[eaid].GetAttackNum() != eaattackn || plpOB.plList[eaid].GetAttackTime() <= Game_PlayerBorn.pfatdietime[eaid, eaattackn]) { //消滅
									  destroyf = true;
									}
									break;
								case 7: //カルラ発動
									// Staggered sixths over eatlimit−10, shifted by ean[2]*2.
									// Example: eatlimit 34 and piece 1 give a step of 4, so slots
									// 1, 2, 3, 2, 1, 0 appear at eat 2, 6, 10, 18, 22 and 26.
									if (eat == ean[2] * 2) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
										}
									}
									// The shift is 2 steps per piece here, half the 4-step shift
									// used by the similar sequences in families 0/11, 34 and 44.
									if (eat == ((eatlimit - 10) / 6) + ean[2] * 2) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 2];
										}
									}
									if (eat == ((eatlimit - 10) / 6) * 2 + ean[2] * 2) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 3];
										}
									}
									if (eat == ((eatlimit - 10) / 6) * 4 + ean[2] * 2) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 2];
										}
									}
									if (eat == ((eatlimit - 10) / 6) * 5 + ean[2] * 2) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
										}
									}
									if (eat == eatlimit - 10 + ean[2] * 2) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 0];
										}
									}
									break;
							}
							break;
						case 44: //カルラブレイク
							switch (ean[1]) {
								case 5: //崩撃
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 24f;
									}
									break;
								case 7: //キック
									// The same 1, 2, 3, 2, 1, 0 sequence over eatlimit−8 in sixths
									// with a 4-step shift per piece as family 0/11 variant 6. Slot
									// 0 of this variant was loaded from -1, so its first shown
									// sprite is left over in that slot.
									if (eat == (ean[2] * 4)) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
										}
									}
									if (eat == ((eatlimit - 8) / 6) + (ean[2] * 4)) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 2];
										}
									}
									if (eat == ((eatlimit - 8) / 6) * 2 + (ean[2] * 4)) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 3];
										}
									}
									if (eat == ((eatlimit - 8) / 6) * 4 + (ean[2] * 4)) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 2];
										}
									}
									if (eat == ((eatlimit - 8) / 6) * 5 + (ean[2] * 4)) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
										}
									}
									if (eat == (eatlimit - 8) + (ean[2] * 4)) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 0];
										}
									}
									break;
							}
							break;
						case 45: //フェイタルクラッシュ
							switch (ean[1]) {
								case 5: //偶数番は打ち上げ
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 24f;
									}
									// Variant 5 reverses its forward velocity (8.25 per step from
									// EBorn) at half life.
									if (eat == (eatlimit / 2)) { //方向転換
										eacvx = -eacvx;
									}
									break;
								case 6: //奇数番は
									if (eat == 0) {
										// First-update clamp into scrx ± 178.5 for this free
										// piece. As elsewhere, eavx is zero here.
										if (eax + eavx < Game_FieldScrl.scrx - 180f + 1.5f) {
											eax = Game_FieldScrl.scrx - 180 + 1.5f;
										} else if (Game_FieldScrl.scrx + 180f - 1.5f < eax + eavx) {
											eax = Game_FieldScrl.scrx + 180f - 1.5f;
										}
									}
									if (eat == 4) { //1フレーム
										hitf = 1;
									}
									// Velocity is cleared every step, so the two assignments below
									// are single-step nudges rather than lasting motion.
									eacvx = 0f;
									eacvy = 0f;
									// At one third of the life the piece nudges 1.5 forward and
									// 1.5 down and shows slot 1. At two thirds it jumps 16.5
									// backward and 3 down and shows slot 2. Each jump happens on
									// that one step only.
									if (eat == (eatlimit / 3)) {
										eacvx += 1.5f * eahoko;
										eacvy -= 1.5f;
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
										}
									}
									// The backward jump uses -= on a velocity cleared to zero just
									// above, so it equals −16.5*eahoko regardless of the earlier
									// nudge.
									if (eat == (eatlimit / 3) * 2) {
										eacvx -= 16.5f * eahoko;
										eacvy -= 3f;
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 2];
										}
									}
									break;
								case 7: //キック
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 32f;
									}
									// The piece walks the four corners of a 7-by-7 square centred
									// at (23.5, 30.5), changing every 2 steps, and the rotation
									// changes with each corner. That centre is the offset EBorn
									// gives the sentinel piece with index -1.
									if (eat > 0) {
										if (eat % 8 == 0) {
											eatx = 27f * eahoko;
											eaty = 27f;
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 270f);
											}
										}
										if (eat % 8 == 2) {
											eatx = 20f * eahoko;
											eaty = 27f;
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 180f);
											}
										}
										if (eat % 8 == 4) {
											eatx = 20f * eahoko;
											eaty = 34f;
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 90f);
											}
										}
										if (eat % 8 == 6) {
											eatx = 27f * eahoko;
											eaty = 34f;
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 0f);
											}
										}
									}
									break;
								case 8: //斬舞
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 24f;
									}
									break;
							}
							break;
						case 46: //乱撃派生始動
							switch (ean[1]) {
								case 5: //カルラ発動
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 24f;
									}
									break;
								case 6: //藍撃
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 32f;
									}
									// Chain building as in family 33 variant 1: up to 12 pieces,
									// each spawned at the owner's position. EBorn spaces them 24
									// apart starting at x 15.
									if (eat == 1 && ean[2] < 11) { //上に次の分を出す
										eapOB.EffectABorn(new int[] { ean[0], ean[1], ean[2] + 1 }, plpOB.plList[eaid].GetPos().x, plpOB.plList[eaid].GetPos().y, plpOB.plList[eaid].GetPos().z, eahoko, eaid, eaattackn, 1, new float[] { 0f, 0f, 0f, 0f, 0f });
									}
									break;
								case 7: //破裏拳
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 12f;
									}
									// Slots 1, 2 and 3 at each quarter of the life.
									if (eat == (eatlimit / 4)) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
										}
									}
									if (eat == (eatlimit / 4) * 2) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 2];
										}
									}
									if (eat == (eatlimit / 4) * 3) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 3];
										}
									}
									break;
							}
							break;
						case 47: //気合砲
							if (ean[1] == 5) {
								if (eat == 1) {
									hitr[0] = 0f; //ヒット範囲のスキマを調整
									hitr[3] = 12f;
								}
								// Relay at eat 1 rather than 4. EBorn fixes this variant's life at
								// 12, so a new shot appears only while the owner's attack time is
								// at least pfatdietime + 12.
								if (eat == 1 && plpOB.plList[eaid].GetAttackTime() >= (Game_PlayerBorn.pfatdietime[eaid, eaattackn] + eatlimit)) {
									eapOB.EffectABorn(new int[] { ean[0], ean[1], ean[2] }, plpOB.plList[eaid].GetPos().x, plpOB.plList[eaid].GetPos().y, plpOB.plList[eaid].GetPos().z, eahoko, eaid, eaattackn, 1, new float[] { 0f, 0f, 0f, 0f, 0f });
								}
								// The attack id advances once each time the owner's attack time
								// equals pfatborntime minus one, two or three quarters of
								// pfatdietime, with wrap-around at 32. With borntime 60 and
								// dietime 20 that happens at attack times 55, 50 and 45. The
								// checks are exact equalities, so a time that skips a value does
								// not trigger.
								if (plpOB.plList[eaid].GetAttackTime() == Game_PlayerBorn.pfatborntime[eaid, eaattackn] - (Game_PlayerBorn.pfatdietime[eaid, eaattackn] / 4)) {
									eaattackid = (eaattackid + 1) % 32;
								}
								if (plpOB.plList[eaid].GetAttackTime() == Game_PlayerBorn.pfatborntime[eaid, eaattackn] - ((Game_PlayerBorn.pfatdietime[eaid, eaattackn] / 4) * 2)) {
									eaattackid = (eaattackid + 1) % 32;
								}
								if (plpOB.plList[eaid].GetAttackTime() == Game_PlayerBorn.pfatborntime[eaid, eaattackn] - ((Game_PlayerBorn.pfatdietime[eaid, eaattackn] / 4) * 3)) {
									eaattackid = (eaattackid + 1) % 32;
								}
								if (eat == (eatlimit / 3)) {
									for (a = 0; a < 2; a++) {
										eacSR[a].sprite = Chr[a, 1];
									}
								}
								if (eat == (eatlimit / 3) * 2) {
									for (a = 0; a < 2; a++) {
										eacSR[a].sprite = Chr[a, 2];
									}
								}
							}
							break;
						case 48: //カルラブレイク派生
							switch (ean[1]) {
								case 5: //キック
									// Mirror swap every 4 steps, the same as the other kick
									// variants.
									if (eat > 0) {
										if (eat % 8 == 4) {
											eatx = -eatx;
											eatz = -eatz;
											hitr[0] = -hitr[0];
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 180f);
											}
										}
										if (eat % 8 == 0) {
											eatx = -eatx;
											eatz = -eatz;
											hitr[0] = -hitr[0];
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 0f);
											}
										}
									}
									break;
								case 6: //キック
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 16f;
									}
									// Reverses the forward velocity at half life. EBorn sets that
									// velocity to (ean[2]+0.5)*1.25 in the facing direction, so
									// piece 0 moves 0.625 per step and piece 4 moves 5.625.
									if (eat == (eatlimit / 2)) { //方向転換
										eacvx = -eacvx;
									}
									break;
								case 7: //ジャンプキック
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 20f;
									}
									// Floor at height 36 for this falling free piece, which sinks
									// 5.25 per step from EBorn. The check runs before the move, so
									// a piece at 38 still drops to 32.75 and is lifted back to 36
									// on the next step with its fall speed cleared.
									if (eay <= 36f) {
										eay = 36f;
										eacvy = 0f;
									}
									if (eat > 0) {
										if (eat % 4 == 0) {
											for (a = 0; a < 2; a++) {
												eacSR[a].sprite = Chr[a, 0];
											}
										}
										if (eat % 4 == 2) {
											for (a = 0; a < 2; a++) {
												eacSR[a].sprite = Chr[a, 1];
											}
										}
									}
									break;
								case 8: //斬舞
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 12f;
									}
									// Circular motion of radius 20 around (24, 44), advancing 18°
									// per step (one turn every 20 steps) with a 72° phase per
									// piece. Piece 0 at eat 0 sits at (44, 44), and at eat 5 it is
									// at (24, 64).
									eatx = (Mathf.Cos(((eat + (ean[2] * 4)) * 18f) * Mathf.Deg2Rad) * 20f + 24f) * eahoko;
									eaty = Mathf.Sin(((eat + (ean[2] * 4)) * 18) * Mathf.Deg2Rad) * 20f + 44f;
									break;
							}
							break;
						case 49: //雷撃発動
							switch (ean[1]) {
								case 5: //崩撃
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 24f;
									}
									break;
								case 6: //雷撃
									// Mirror swap every 4 steps for the lightning piece.
									if (eat > 0) {
										if (eat % 8 == 4) {
											eatx = -eatx;
											eatz = -eatz;
											hitr[0] = -hitr[0];
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 180f);
											}
										}
										if (eat % 8 == 0) {
											eatx = -eatx;
											eatz = -eatz;
											hitr[0] = -hitr[0];
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 0f);
											}
										}
									}
									break;
							}
							break;
						case 50: //蹴舞生成後
							if (ean[1] == 7) {
								// Two alternating feet with an 8-step life from EBorn. Piece 0
								// poses at eat 1, 3, 5 and 7 as y 27 (z 4, flipped), 11, 19 (z −4,
								// unflipped) and 35. Piece 1 runs the same four poses half a cycle
								// later. x stays at the spawn offset 44.
								switch (ean[2]) {
									case 0:
										// Only eaty, eatz and flipY change here. eatx and the hit
										// box stay as EBorn set them.
										if (eat == 1) { //前足持ち上げ
											eaty = 27f;
											eatz = 4f;
											for (a = 0; a < 2; a++) {
												eacSR[a].flipY = true;
											}
										}
										if (eat == 3) {
											eaty = 11f;
											eatz = 0f;
										}
										if (eat == 5) { //後ろ足持ち上げ
											eaty = 19f;
											eatz = -4f;
											for (a = 0; a < 2; a++) {
												eacSR[a].flipY = false;
											}
										}
										if (eat == 7) {
											eaty = 35f;
											eatz = 0f;
										}
										break;
									case 1:
										if (eat == 1) { //後ろ足持ち上げ
											eaty = 19f;
											eatz = -4f;
											for (a = 0; a < 2; a++) {
												eacSR[a].flipY = false;
											}
										}
										if (eat == 3) {
											eaty = 35f;
											eatz = 0f;
										}
										if (eat == 5) { //前足持ち上げ
											eaty = 27f;
											eatz = 4f;
											for (a = 0; a < 2; a++) {
												eacSR[a].flipY = true;
											}
										}
										if (eat == 7) {
											eaty = 11f;
											eatz = 0f;
										}
										break;
								}
							}
							break;
						case 51: //チャージ（雷撃）
							switch (ean[1]) {
								case 6: //雷撃
									switch (ean[2]) {
										case 0: //前進
											// The same paired loop as family 26, scaled up. The
											// poses trace a 20-by-20 rectangle centred at (0, 30):
											// piece 0 along the bottom and back edge, piece 1
											// along the top and front.
											if (eat > 0) {
												if (eat % 8 == 0) {
													eatx = 10f * eahoko;
													eaty = 20f;
												}
												if (eat % 8 == 2) {
													eatx = 0f * eahoko;
													eaty = 20f;
												}
												if (eat % 8 == 4) {
													eatx = -10f * eahoko;
													eaty = 20f;
												}
												if (eat % 8 == 6) {
													eatx = -10f * eahoko;
													eaty = 30f;
												}
												if (eat % 4 == 0) {
													for (a = 0; a < 2; a++) {
														eacSR[a].sprite = Chr[a, 0];
													}
												}
												if (eat % 4 == 2) {
													for (a = 0; a < 2; a++) {
														eacSR[a].sprite = Chr[a, 1];
													}
												}
												if (eat % 8 == 0) {
													for (a = 0; a < 2; a++) {
														eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 270f);
													}
												}
												if (eat % 8 == 4) {
													for (a = 0; a < 2; a++) {
														eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 180f);
													}
												}
											}
											break;
										case 1: //後退
											if (eat > 0) {
												if (eat % 8 == 0) {
													eatx = -10f * eahoko;
													eaty = 40f;
												}
												if (eat % 8 == 2) {
													eatx = 0f * eahoko;
													eaty = 40f;
												}
												if (eat % 8 == 4) {
													eatx = 10f * eahoko;
													eaty = 40f;
												}
												if (eat % 8 == 6) {
													eatx = 10f * eahoko;
													eaty = 30f;
												}
												if (eat % 4 == 0) {
													for (a = 0; a < 2; a++) {
														eacSR[a].sprite = Chr[a, 0];
													}
												}
												if (eat % 4 == 2) {
													for (a = 0; a < 2; a++) {
														eacSR[a].sprite = Chr[a, 1];
													}
												}
												if (eat % 8 == 0) {
													for (a = 0; a < 2; a++) {
														eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 90f);
													}
												}
												if (eat % 8 == 4) {
													for (a = 0; a < 2; a++) {
														eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 0f);
													}
												}
											}
											break;
									}
									break;
								case 7: //キック
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 32f;
									}
									// The piece cycles every 2 steps through four fixed offsets
									// around (4.5, 33.5): (4,22), (−7,34), (5,45) and (16,33),
									// with rotations 270°, 180°, 90° and 0°.
									if (eat > 0) {
										if (eat % 8 == 0) {
											eatx = 4f * eahoko;
											eaty = 22f;
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 270f);
											}
										}
										if (eat % 8 == 2) {
											eatx = -7f * eahoko;
											eaty = 34f;
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 180f);
											}
										}
										if (eat % 8 == 4) {
											eatx = 5f * eahoko;
											eaty = 45f;
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 90f);
											}
										}
										if (eat % 8 == 6) {
											eatx = 16f * eahoko;
											eaty = 33f;
											for (a = 0; a < 2; a++) {
												eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 0f);
											}
										}
									}
									break;
							}
							break;
						case 52: //ドラゴン雷撃
							if (ean[1] == 5 && eat > 0) {
								if (eat % 8 == 4) {
									eatx = -eatx;
									eatz = -eatz;
									hitr[0] = -hitr[0];
									for (a = 0; a < 2; a++) {
										eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 180f);
									}
								}
								if (eat % 8 == 0) {
									eatx = -eatx;
									eatz = -eatz;
									hitr[0] = -hitr[0];
									for (a = 0; a < 2; a++) {
										eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 0f);
									}
								}
							}
							break;
						case 53: //斬舞
							switch (ean[1]) {
								case 5: //アッパー
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 24f;
									}
									// The same second-phase switch at eat 32 as family 31 variant
									// 5 (sound, halved speed, larger box, then slots 2–4 every 2
									// steps), but without resetting the child rotation.
									if (eat == 32) { //中継
										soundM.sePlay(56, 0.075f * Title_ButtonCtrl.sevol); //Slash1
										eacvx = eacvx / 2f;
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 1];
										}
										// A new array again, so hitr[0] no longer carries the
										// facing sign from EBorn.
										hitr = new float[] { 0f, 0f, 0f, 24f, 24f, 32f };
									}
									if (eat == 34) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 2];
										}
									}
									if (eat == 36) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 3];
										}
									}
									if (eat == 38) {
										for (a = 0; a < 2; a++) {
											eacSR[a].sprite = Chr[a, 4];
										}
									}
									break;
								case 6: //キック1
								case 8: //キック2
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 24f;
									}
									break;
								case 7: //散舞キック
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 24f;
									}
									// An index of -1 marks "no target". Otherwise ean[2] is used
									// directly as an index into plList.
									if (ean[2] == -1) { //番兵なら
										eacvz = 0f; //自由落下
									} else {
										// Depth homes toward the chosen character at up to 12 per
										// step. A gap of 20 gives 12, and a gap of −5 gives −5. x
										// keeps the forward speed from EBorn.
										eacvz = Mathf.Min(Mathf.Max(-12f, plpOB.plList[ean[2]].GetPos().z - eaz), 12f); //指定キャラの位置まで移動
									}
									break;
							}
							break;
						case 54: //蹴舞
							switch (ean[1]) {
								case 5: //穿
									if (eat == 1) {
										hitr[0] = 0f; //ヒット範囲のスキマを調整
										hitr[3] = 24f;
									}
									break;
								case 7: //散舞キック
									if (eat > 0) {
										if (eat % 8 == 4) {
											eatx = -eatx;
											eatz = -eatz;
											hitr[0] = -hitr[0];
											// Mirror swap every 4 steps, but the rotation depends
											// on the piece. The front piece shows 180° while
											// mirrored and 0° otherwise; the back piece, which
											// EBorn spawns at −12 already turned 180°, does the
											// reverse.
											switch (ean[2]) {
												case 0: //正面
													for (a = 0; a < 2; a++) {
														eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 180f);
													}
													break;
												case 1: //後ろ側
													for (a = 0; a < 2; a++) {
														eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 0f);
													}
													break;
											}
										}
										if (eat % 8 == 0) {
											eatx = -eatx;
											eatz = -eatz;
											hitr[0] = -hitr[0];
											switch (ean[2]) {
												case 0: //正面
													for (a = 0; a < 2; a++) {
														eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 0f);
													}
													break;
												case 1: //後ろ側
													for (a = 0; a < 2; a++) {
														eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 180f);
													}
													break;
											}
										}
									}
									break;
							}
							break;
					}
					// This is the only place the timeline advances, so events keyed on eat fire
					// once each and are skipped for good if the counter is set past them (see
					// SetTime and HitHitDestroy).
					eat += 1; //進む
				}

				// Only tracing effects are tied to the owner. They are flagged when the owner's
				// GetDie() is true, or, if they belong to an attack, as soon as the owner's
				// current attack number differs. These checks run even during hit stop.
				if (eatrace == true) { //キャラの動きを反映させる設定なら
					//キャラや同期状況を反映
					if (plpOB.plList[eaid].GetDie() == true) { //死亡
						destroyf = true;
					}
					// Effects spawned with attacknum -1 skip the attack-change test and survive
					// the owner changing attacks.
					if (eaattackn != -1) {
						if (eaattackn != plpOB.plList[eaid].GetAttackNum()) { //攻撃中（最初で指定した攻撃状態でなくなったらもうここにはいない）
							destroyf = true;
						}
					}
				}

				//時間限界
				if (eat >= eatlimit + 1) { //終了判定
					destroyf = true;
				}

				//移動処理
				if (plpOB.plList[eaid].GetHitStopTime() <= 0 || eatrace == false) { //ヒット時ストップ中は停止
					if (eatrace == true) { //固定値
						// A tracing effect folds this step's displacement into its owner-relative
						// offset. With eacvx 5.25*hoko, eatx grows by 5.25 per step, which becomes
						// 7.875 world units after the 1.5 scale.
						eavx += eacvx;
						eavy += eacvy;
						eavz += eacvz;
						eatx += eavx;
						eaty += eavy;
						eatz += eavz;
					} else { //座標固定
						// A free effect only records the displacement here; it is applied to eax
						// below.
						eavx += eacvx;
						eavy += eacvy;
						eavz += eacvz;
					}
				}

				//座標確定
				if (eatrace == true) { //固定値
					// Tracing effects have their absolute position rebuilt from the owner's
					// current GetPos() plus the offset times 1.5. This runs even during hit stop,
					// so the effect keeps following a moving owner. Owner x 100 with eatx −12
					// gives eax 82.
					eax = plpOB.plList[eaid].GetPos().x + eatx * 1.5f;
					eay = plpOB.plList[eaid].GetPos().y + eaty * 1.5f;
					eaz = plpOB.plList[eaid].GetPos().z + eatz * 1.5f;
				} else { //座標固定
					// Free effects integrate the displacement. The spawn position from EBorn is
					// where they started, and nothing ties them to the owner afterward.
					eax += eavx;
					eay += eavy;
					eaz += eavz;
				}

				//スプライトを動かす
				if (ean[0] == 48 && ean[1] == 6 && ean[2] != 4) {
					// The same conversion as the line below, with 2 added inside the z rounding.
					eaTR.localPosition = new Vector3(Mathf.Round(eax * 2f) * 0.005f, Mathf.Round(eay * 2f + eaz) * 0.005f, Mathf.Round(eaz * 2f + 2f) * 0.00005f);
				} else {
					// Converts to local units. x and y are rounded to half units and scaled by
					// 0.005, and depth is also added into the screen height at half the weight of
					// y. Example: eax 100.3, eay 20, eaz 10 give x round(200.6)*0.005 = 1.005, y
					// round(50)*0.005 = 0.25 and z round(20)*0.00005 = 0.001.
					eaTR.localPosition = new Vector3(Mathf.Round(eax * 2f) * 0.005f, Mathf.Round(eay * 2f + eaz) * 0.005f, Mathf.Round(eaz * 2f) * 0.00005f);
				}
			}
		}
	}

	/// <summary>
	/// Sets up this instance as a new effect and can be called again on the same instance:
	/// references are cached only once, and the per-effect state is reassigned. Parameters: o is
	/// the effect GameObject (used only on the first call), num the type code, x/y/z the base
	/// position, hoko ±1, playerid the owner index, attacknum an attack column or -1, skillcolor
	/// the tint mode and settei an array kept for GetAct. It must run before ListUpdate.
	/// </summary>
	public void EBorn (GameObject o,int[] num,float x,float y,float z,int hoko,int playerid,int attacknum,int skillcolor,float[] settei) {
		int a,b;
		int[] chrn = new int[0];
		//取得用
		if (eaTR == null) { //初回
			eaTR = o.transform; //エフェクトA
			for (a = 0; a < 2; a++) {
				// Requires children named Parts_0 and Parts_1. Transform.Find returns null for a
				// missing one, and reading .transform on that null would throw.
				eacTR[a] = eaTR.transform.Find("Parts_" + a).transform;
				eacSR[a] = eacTR[a].GetComponent<SpriteRenderer> ();
			}
			// Scene lookups by name, done once per instance: the player list, both spawners and
			// the finish judge come from the object named BGParent_Main, and the sound player from
			// the object named SoundManager.
			plpOB = GameObject.Find ("BGParent_Main").GetComponent<Game_PlayerBorn> ();
			eapOB = GameObject.Find ("BGParent_Main").GetComponent<Game_EffectABorn> ();
			ebpOB = GameObject.Find ("BGParent_Main").GetComponent<Game_EffectBBorn> ();
			bgFJ = GameObject.Find ("BGParent_Main").GetComponent<Game_FinishJudge> ();
			soundM = GameObject.Find ("SoundManager").GetComponent<SoundManager>();
		}
		// Tint applies to layer 0 only; layer 1 keeps its own colour. Values 0 and 2 give fixed
		// greys, 1 takes the owner's colour from pfefcolor, and any other value leaves layer 0 at
		// whatever colour it last had. Vector4 converts implicitly to Color.
		switch (skillcolor) { //エフェクトA
			case 0: //白
				eacSR[0].color = new Vector4(0.75f, 0.75f, 0.75f, 1f);
				break;
			case 1: //プレイヤーカラー
				eacSR[0].color = Game_PlayerBorn.pfefcolor[playerid];
				break;
			case 2: //灰
				eacSR[0].color = new Vector4(0.5f, 0.5f, 0.5f, 1f);
				break;
		}
		// Core state is reset below, so every field ListUpdate depends on starts fresh: owner,
		// code, facing, tracing on, flags cleared and the counter at 0.
		eaid = playerid;
		// Stores the caller's array itself, not a copy, so later changes to that array by the
		// caller show up in GetNum and in the ListUpdate dispatch.
		ean = num;
		eahoko = hoko;
		eatrace = true;
		eadie = false;
		destroyf = false;
		// eat is 0 from here on, so the orbit branches below that compute an angle from eat start
		// at their per-piece phase only.
		eat = 0;
		// Also a stored reference; GetAct reads this array back.
		eaa = settei;
		eaattackn = attacknum;
		// The attack id starts as the owner's current id, and only family 47 variant 5 changes it
		// afterward.
		eaattackid = plpOB.plList[playerid].GetAttackID();
		// With attacknum -1, eatlimit, power, damage, the skill flag and the sounds are not
		// touched here. They keep values from earlier use unless the type branch sets them; the
		// opening countdown branch sets its own eatlimit.
		if (attacknum != -1) {
			// Default lifetime is the difference of the two per-attack table values. Born time 60
			// and die time 20 give eatlimit 40, which means 41 updates before removal.
			eatlimit = Game_PlayerBorn.pfatborntime[playerid,attacknum] - Game_PlayerBorn.pfatdietime[playerid,attacknum];
			eaatpower = Game_PlayerBorn.pfatpower[playerid,attacknum];
			eaatdamage = Game_PlayerBorn.pfatdamage[playerid,attacknum];
			// Columns 6 and above count as skills for GetAttackSkillFlug.
			if (attacknum >= 6) {
				eaatskillf = true; //スキル
			} else {
				eaatskillf = false;
			}
			// Both hit sounds come from the same attack column, entries 0 and 1.
			eaatsound[0] = Game_PlayerBorn.pfatsound[playerid,attacknum,0];
			eaatsound[1] = Game_PlayerBorn.pfatsound[playerid,attacknum,1];
		}
		// Shot flag and offset rank are reset before the type branches, so only branches that set
		// them change the defaults of false and 0.
		eaatshotdf = false;
		eaatoffsetrank = 0;
		// This is the base position. The type offset times 1.5 is added at the end of this method,
		// after facing has been applied.
		eax = x; //座標
		eay = y;
		eaz = z;
		// Offsets, per-step displacement and velocity are all zeroed here. A branch that sets none
		// of them leaves the effect sitting on the base position with no motion.
		eatx = 0; //基礎からの移動値
		eaty = 0;
		eatz = 0;
		eavx = 0; //実行中に加える移動値
		eavy = 0;
		eavz = 0;
		eacvx = 0; //加速度
		eacvy = 0;
		eacvz = 0;
		// The default hit flag is 1. Branches set 0 to start disabled (some are enabled later by
		// ListUpdate), or 2 or 3 for long-lived sentinel pieces.
		hitf = 1;
		// A new array each time, so a box replaced by ListUpdate in an earlier use does not leak
		// into this one. Every array assigned in this class has six entries.
		hitr = new float[] { 0f, 0f, 0f, 32f, 32f, 32f }; //初期化（迷ったら発生点-半径32ｐのサイズにしておく）
		// Reset to the single-entry {-1} on every setup.
		anit = new int[] { -1 }; //アイテム情報（-1:発見されていない）
		// Dispatch on family num[0] and then variant num[1]. Families 0–10 share their branches
		// with 11–21. Each branch sets chrn (indices into Game_EffectABorn.b_Chr), the offset as
		// if facing right, and any overrides of lifetime, tracing, velocity, hit box or flags.
		// flipX, flipY and child rotations are assigned only by branches that use them, so other
		// codes keep what an earlier use left.
		switch (ean[0]) {
			case -1: //オープニング演出カウントダウン
				switch (num[1]) {
					// The opening countdown is free-moving, never hits (hitf 0), loads five
					// sprites and rises 0.5 per step. Its life of (num[2]+1)*5 gives eatlimit 15
					// for num[2] = 2.
					case 0: //基礎設定（基本攻撃1発目）
						chrn = new int[] { 200,201,202,203,204 };
						eatrace = false;
						// This branch sets eatlimit itself, which matters because the countdown
						// can be spawned with attacknum -1, in which case no table value is read.
						eatlimit = (num[2] + 1) * 5;
						eatx = 0f;
						eaty = 0f;
						eatz = 0f;
						// Upward drift: the countdown is free-moving, so this adds 0.5 to eay on
						// every step.
						eacvy = 0.5f;
						hitf = 0;
						break;
				}
				break;
			case 0: //通常攻撃1発目
			case 11:
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 12;
								eaty = 28;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 12;
								eaty = 24;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 19;
								eaty = 27;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 18;
								eaty = 24;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 8 };
						eatx = 8;
						eaty = 37;
						eatz = 0;
						hitr[1] += 8;
						break;
					case 3: //ローキック
						chrn = new int[] { 0 };
						eatx = 14;
						eaty = 14;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 15 };
						eatx = 15;
						eaty = 36;
						eatz = 0;
						break;
					// Rapid-strike pieces 0–3 each load one sprite and become free shots with a
					// 600-step cap, the shot flag set and a forward speed of 5.25. Any num[2]
					// outside 0–3 leaves chrn empty and keeps the previous sprite.
					case 5: //残像撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 46 };
								break;
							case 1:
								chrn = new int[] { 47 };
								break;
							case 2:
								chrn = new int[] { 48 };
								break;
							case 3:
								chrn = new int[] { 49 };
								break;
						}
						eatrace = false;
						eatlimit = 600;
						// Power grows with the piece index using the next attack column's power. A
						// base of 2 and a next-column power of 3 give piece 2 a power of 2 + 3*2 =
						// 8. This reads column attacknum+1, so this variant needs a real attack
						// column with a successor.
						eaatpower += Game_PlayerBorn.pfatpower[playerid,attacknum + 1] * num[2]; //乱撃（オフセットランク計算）
						eaatshotdf = true;
						eaatoffsetrank = num[2];
						eatx = 17;
						eaty = 30;
						eatz = 0;
						eacvx = hoko * 5.25f;
						// Box depth and height grow with the index, so later pieces reach further:
						// piece 0 gets 12 and 20 in entries 4 and 5, and piece 3 gets 24 and 32.
						// Entries 0 and 3 are then overwritten by the variant-5 rule below.
						hitr = new float[] { 0f,0f,0f,24f,(ean[2] * 4) + 12, (ean[2] * 4) + 20 }; //乱撃（順に当てていく）
						// Only piece 3 gets an overridden damage, and the value depends on which
						// of the paired families, 0 or 11, is in use.
						switch (ean[0]) {
							case 0:
								if (num[2] == 3) {
									eaatdamage = 6; //乱撃最後の攻撃だけ威力2倍
								}
								break;
							case 11:
								if (num[2] == 3) {
									eaatdamage = 9; //乱撃最後の攻撃だけ威力2倍
								}
								break;
						}
						break;
					case 6: //藍撃始動
						// An entry of -1 leaves Chr slot 0 untouched, so this variant shows
						// whatever sprite that slot already held until ListUpdate switches to slot
						// 1 at eat num[2]*4.
						chrn = new int[] { -1, 50, 51, 52 }; //次の動作で再表示
						eaatoffsetrank = -1;
						// Pieces spread 20 apart in x by index: num[2] 0, 1 and 2 give eatx 20, 0
						// and −20 before facing. The box is its own fixed array because variant 6
						// skips the derivation below.
						eatx = (-num[2] + 1) * 20;
						eaty = 42;
						eatz = 0;
						hitr = new float[] { 0f, -4f, 0f, 32f, 40f, 32f };
						break;
					case 7: //崩撃
						chrn = new int[] { 53 };
						// A four-step life makes this a brief hit. It is removed after its fifth
						// update, at eat 5.
						eatlimit = 4; //1フレーム
						eatx = 23f;
						eaty = 27f;
						eatz = 0f;
						break;
				}
				// The box is derived from the unsigned offset. Variant 5 uses −eatx/2 + 6 and eatx
				// + 12, other variants use −eatx/2 + 8 and eatx + 16, and variant 6 keeps its own
				// array. Example: eatx 12 gives hitr[0] 2 and hitr[3] 28. The offset moves back by
				// half of each unit the width grows, and hitr[0] is mirrored for facing at the
				// end.
				switch (num[1]) {
					case 6:
						break;
					case 5:
						hitr[0] = -eatx / 2 + 6; //ヒット範囲は原点
						hitr[3] = eatx + 12; //縦横一定
						break;
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 1: //通常攻撃2発目
			case 12:
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 20 };
								eatx = 19;
								eaty = 26;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 21 };
								eatx = 18;
								eaty = 20;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 25 };
								eatx = 24;
								eaty = 26;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 26 };
								eatx = 21;
								eaty = 25;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 29 };
						eatx = 7;
						eaty = 44;
						eatz = 0;
						break;
					case 3: //ローキック
						chrn = new int[] { 32 };
						eatx = 19;
						eaty = 17;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 4 };
						eatx = 6;
						eaty = 16;
						eatz = 0;
						break;
					case 5: //ペルソナ：強
						chrn = new int[] { 54 };
						eatrace = false;
						eatlimit = 600;
						eaatshotdf = true;
						eatx = 28;
						eaty = 18;
						eatz = 0;
						eacvx = hoko * 5.25f;
						hitr = new float[] { 0f,0f,0f,24f,12f,20f };
						break;
					case 6: //藍撃
						chrn = new int[] { 20 };
						eatx = 25;
						eaty = 23;
						eatz = 0;
						break;
					case 7: //キック
						chrn = new int[] { 28 };
						eatx = 12;
						eaty = 21;
						eatz = 0;
						hitr[1] += 8;
						break;
					case 8: //雷撃後
						chrn = new int[] { 34 };
						eaatoffsetrank = -1;
						eatx = 12;
						eaty = 28;
						eatz = -4;
						break;
				}
				if (num[1] == 5) {
					hitr[0] = -eatx / 2 + 6; //ヒット範囲は原点
					hitr[3] = eatx + 12; //縦横一定
				} else {
					hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
					hitr[3] = eatx + 16; //縦横一定
				}
				break;
			case 2: //通常攻撃3発目or電撃連射
			case 13:
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 16;
								eaty = 25;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 15;
								eaty = 21;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 25;
								eaty = 24;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 21;
								eaty = 20;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 9 };
						eatx = 8;
						eaty = 38;
						eatz = 0;
						hitr[1] += 8;
						break;
					case 3: //ローキック
						chrn = new int[] { 10 };
						eatx = 12;
						eaty = 17;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 10 };
						eatx = 15;
						eaty = 16;
						eatz = 0;
						break;
					case 5: //ペルソナ：強
						chrn = new int[] { 55 };
						eatrace = false;
						eatlimit = 600;
						eaatshotdf = true;
						eatx = 22;
						eaty = 18;
						eatz = 0;
						eacvx = hoko * 6.75f;
						hitr = new float[] { 0f,0f,0f,24f,12f,20f };
						break;
					case 6: //藍撃
						chrn = new int[] { 56 };
						eatx = 24;
						eaty = 24;
						eatz = 0;
						// Forward speed scales with the index: piece 0 moves (0.5)*3.25 = 1.625
						// per step and piece 2 moves 8.125. ListUpdate reverses it at half life.
						eacvx = hoko * (num[2] + 0.5f) * 3.25f;
						hitr = new float[] { 0f,0f,0f,24f,12f,20f };
						break;
					case 7: //電撃連射
						switch (num[2]) {
							case 0:
								chrn = new int[] { 57 };
								break;
							case 1:
								chrn = new int[] { 58 };
								break;
							case 2:
								chrn = new int[] { 59 };
								break;
						}
						eatlimit = 10;
						eaatoffsetrank = -1;
						// eat is still 0, so the start angle is num[2]*120°. Piece 0 starts at x
						// 20, z 0; piece 1 at x −10, z about 3.46. ListUpdate then turns the piece
						// 30° per step, and the rise of 3.5 per step lifts the ring.
						eatx = Mathf.Cos(((eat + (num[2] * 4)) * 30) * Mathf.Deg2Rad) * 20f;
						eaty = 8f;
						eatz = Mathf.Sin(((eat + (num[2] * 4)) * 30) * Mathf.Deg2Rad) * 4f;
						eacvy = 3.5f;
						break;
				}
				switch (num[1]) {
					case 5:
					case 6:
						hitr[0] = -eatx / 2 + 6; //ヒット範囲は原点
						hitr[3] = eatx + 12; //縦横一定
						break;
					// Variant 7 skips the derivation and keeps the default 32-sized box.
					case 7:
						break;
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 3: //通常攻撃4発目or電撃連射
			case 14:
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 12;
								eaty = 28;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 12;
								eaty = 24;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 19;
								eaty = 27;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 18f;
								eaty = 24f;
								eatz = 0f;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 8 };
						eatx = 11;
						eaty = 30;
						eatz = 0;
						hitr[1] += 12;
						break;
					case 3: //ローキック
						chrn = new int[] { 0 };
						eatx = 14;
						eaty = 14;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 7 };
						eatx = 15;
						eaty = 21;
						eatz = 0;
						break;
					case 5: //カルラ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 60 };
								break;
							case 1:
								chrn = new int[] { 61 };
								break;
							case 2:
								chrn = new int[] { 62 };
								break;
							case 3:
								chrn = new int[] { 63 };
								break;
						}
						eatrace = false;
						eatlimit = 600;
						eaatpower += Game_PlayerBorn.pfatpower[playerid,attacknum + 1] * num[2]; //乱撃（オフセットランク計算）
						eaatshotdf = true;
						eaatoffsetrank = num[2];
						eatx = 19;
						eaty = 19;
						eatz = 0;
						eacvx = hoko * 6.75f;
						hitr = new float[] { 0f,0f,0f,24f,(num[2] * 4) + 12, (num[2] * 4) + 20 };
						if (num[2] == 3) {
							eaatdamage = 6; //最後の攻撃だけ威力2倍
						}
						break;
					case 6: //藍撃
						chrn = new int[] { 64 };
						eatx = 12;
						eaty = 14;
						eatz = 0;
						break;
					case 7: //キック
						chrn = new int[] { 65 };
						eatx = 10;
						eaty = 12;
						eatz = 0;
						hitr[1] -= 8;
						break;
				}
				if (num[1] == 5) {
					hitr[0] = -eatx / 2 + 6; //ヒット範囲は原点
					hitr[3] = eatx + 12; //縦横一定
				} else {
					hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
					hitr[3] = eatx + 16; //縦横一定
				}
				break;
			case 4: //格闘スキル
			case 15:
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 8;
								eaty = 25;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 8;
								eaty = 23;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 17;
								eaty = 24;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 14;
								eaty = 22;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 8 };
						eatx = 9;
						eaty = 29;
						eatz = 0;
						hitr[1] += 12;
						break;
					case 3: //ローキック
						chrn = new int[] { 11 };
						eatx = 9;
						eaty = 16;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 8 };
						eatx = 6;
						eaty = 30;
						eatz = 0;
						break;
					case 5: //ドラゴン
						chrn = new int[] { 68,67,66 };
						eatx = 14;
						eaty = 22;
						eatz = 0;
						break;
					case 6: //雷撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 69 };
								break;
							case 1:
								chrn = new int[] { 70 };
								break;
							case 2:
								chrn = new int[] { 71 };
								break;
						}
						eatlimit = 10;
						eaatoffsetrank = -1;
						eatx = Mathf.Cos(((eat + (num[2] * 4)) * 30) * Mathf.Deg2Rad) * 20f;
						eaty = 8f;
						eatz = Mathf.Sin(((eat + (num[2] * 4)) * 30) * Mathf.Deg2Rad) * 4f;
						eacvy = 3.5f;
						break;
					case 7: //蹴舞
						chrn = new int[] { 74, 73, 72 };
						eaatoffsetrank = -1;
						eatx = 16f * num[2];
						eaty = 3f;
						eatz = 0f;
						eacvy = 3.75f;
						// Odd pieces are mirrored on X. Even pieces do not reset flipX here, so
						// they keep its earlier value.
						if (num[2] % 2 == 1) { //奇数は左向き
							for (a = 0; a < 2; a++) {
								eacSR[a].flipX = true;
							}
						}
						break;
				}
				switch (num[1]) {
					case 6:
					case 7:
						break;
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 5: //格闘スキル
			case 16:
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 8;
								eaty = 22;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 8;
								eaty = 20;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 32 };
								eatx = 25;
								eaty = 15;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 33 };
								eatx = 22;
								eaty = 9;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 8 };
						eatx = 9;
						eaty = 26;
						eatz = 0;
						hitr[1] += 12;
						break;
					case 3: //ローキック
						chrn = new int[] { 11 };
						eatx = 9;
						eaty = 14;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 8 };
						eatx = 6;
						eaty = 27;
						eatz = 0;
						break;
					case 5: //ゴング
						switch (num[2]) {
							case -1:
								// Sentinel piece (index -1): hit flag 2, a 216000-step life and no
								// sprite list. Its sprite and tint stay as they were, while the
								// offset below still applies.
								hitf = 2; //無限
								eatlimit = 216000; //1時間
								break;
							case 0:
								chrn = new int[] { 32 };
								break;
						}
						eatx = 19;
						eaty = 13;
						eatz = 0;
						break;
					case 6: //ローキック
						chrn = new int[] { 8 };
						eatx = 9;
						eaty = 26;
						eatz = 0;
						hitr[1] += 12;
						break;
					case 7: //雷撃後
						chrn = new int[] { 18 };
						eatx = -2;
						eaty = -1;
						eatz = 0;
						hitr[1] -= 4;
						break;
				}
				if (num[1] != 7) {
					hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
					hitr[3] = eatx + 16; //縦横一定
				}
				break;
			case 6: //連撃派生（連撃始動）
			case 17:
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 2 };
								eatx = 6;
								eaty = 24;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 3 };
								eatx = 9;
								eaty = 22;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 6 };
								eatx = 11;
								eaty = 20;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 7 };
								eatx = 11;
								eaty = 19;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 8 };
						eatx = 5;
						eaty = 27;
						eatz = 0;
						hitr[1] += 8;
						break;
					case 3: //ローキック
						chrn = new int[] { 0 };
						eatx = 10;
						eaty = 11;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 7 };
						eatx = 13;
						eaty = 18;
						eatz = 0;
						break;
					case 5: //ペルソナ強
						chrn = new int[] { 54 };
						eatx = 16;
						eaty = 17;
						eatz = 0;
						break;
					case 6: //蹴舞刹那
						chrn = new int[] { 75,76,77 };
						// Offset grows 8 per piece from 24: num[2] 0, 1 and 2 give 24, 32 and 40
						// before facing.
						eatx = num[2] * 8 + 24;
						eaty = 12;
						eatz = 0;
						break;
					case 7: //蹴舞弧月
						chrn = new int[] { 75,76,77 };
						eatrace = false;
						// The far variant is free-moving, starts 60 units further out than the
						// tracing one (num[2]*8 + 84), never hits until ListUpdate enables it at
						// eat 4, and clamps itself into the field on its first update.
						eatx = num[2] * 8 + 84;
						eaty = 12;
						eatz = 0;
						hitf = 0;
						hitr = new float[] { 0f,0f,0f,16f,24f,24f };
						break;
					case 8: //伸脚
						// Pieces are laid on a circle of radius 20 centred at (0, 24), 30° apart,
						// starting at num[2] = 1 for angle 0. Example: num[2] 4 gives an angle of
						// 90°, so (0, 44), child rotation floor(4/3)*90 = 90°, the first sprite
						// pair since 4 % 3 == 1, and no vertical flip.
						if (num[2] % 3 == 1) {
							chrn = new int[] { 79,78 };
						} else {
							chrn = new int[] { 81,80 };
						}
						for (a = 0; a < 2; a++) {
							// num[2]/3 is already integer division, so FloorToInt receives a whole
							// number. Every three pieces the rotation advances by 90°.
							eacTR[a].localRotation = Quaternion.Euler(0f, 0f, Mathf.FloorToInt(num[2] / 3) * 90f);
						}
						if (num[2] % 3 == 0) {
							for (a = 0; a < 2; a++) {
								eacSR[a].flipY = true;
							}
						} else {
							for (a = 0; a < 2; a++) {
								eacSR[a].flipY = false;
							}
						}
						eaatoffsetrank = -1;
						// (num[2] − 1)*30 puts piece 1 straight ahead at (20, 24) and piece 0 at
						// −30°, which is (17.3, 14) before facing.
						eatx = Mathf.Cos((num[2] - 1) * 30 * Mathf.Deg2Rad) * 20f;
						eaty = Mathf.Sin((num[2] - 1) * 30 * Mathf.Deg2Rad) * 20f + 24;
						eatz = 0f;
						break;
				}
				switch (num[1]) {
					case 7:
					case 8:
						break;
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 7: //通常攻撃5発目or電撃連射
			case 18:
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 2 };
								eatx = 8;
								eaty = 24;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 3 };
								eatx = 7;
								eaty = 22;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 6 };
								eatx = 11;
								eaty = 20;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 7 };
								eatx = 11;
								eaty = 19;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 4 };
						eatx = 5;
						eaty = 29;
						eatz = 0;
						hitr[1] += 8;
						break;
					case 3: //ローキック
						chrn = new int[] { 13 };
						eatx = 10;
						eaty = 14;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 13 };
						eatx = 7;
						eaty = 22;
						eatz = 0;
						break;
					case 5: //ペルソナ
						chrn = new int[] { 4 };
						eatx = 7;
						eaty = 25;
						eatz = 0;
						break;
					case 6: //藍撃
						switch (num[2]) {
							case 0:
							case 1:
								chrn = new int[] { 2 };
								eatx = 8f;
								eaty = 24f;
								eatz = 0f;
								break;
							case 2:
								chrn = new int[] { 4 };
								eatx = 5;
								eaty = 29;
								eatz = 0;
								break;
							case 3:
								chrn = new int[] { 6 };
								eatx = 11;
								eaty = 20;
								eatz = 0;
								break;
							case 4:
								chrn = new int[] { 13 };
								eatx = 11;
								eaty = 22;
								eatz = 0;
								break;
						}
						break;
					case 7: //電撃連射
						chrn = new int[] { 82, 83, 37, 38 };
						eatlimit = 6;
						eaatoffsetrank = -1;
						eatx = 11;
						eaty = 20;
						eatz = 0;
						if (num[2] < 4) {
							eacvx = hoko * 5.75f;
							// The first four pieces spread on a ring of radius 1.75 in y/z at 90°
							// steps, offset −22.5°. Piece 1 drifts up about 1.62 and in depth
							// about 0.67 per step, while all move forward 5.75.
							eacvy = Mathf.Sin(((num[2] - 0.25f) * 90f) * Mathf.Deg2Rad) * 1.75f;
							eacvz = Mathf.Cos(((num[2] - 0.25f) * 90f) * Mathf.Deg2Rad) * 1.75f;
						} else {
							// Pieces 4 and up move forward at √3/2 of the speed, about 4.98, and
							// sink 2.375 per step on top of the same small ring drift.
							eacvx = Mathf.Sqrt(3f) / 2f * 5.75f * hoko;
							eacvy = -2.375f + Mathf.Sin(((num[2] - 4 - 0.25f) * 90f) * Mathf.Deg2Rad) * 1.75f;
							eacvz = Mathf.Cos(((num[2] - 4 - 0.25f) * 90f) * Mathf.Deg2Rad) * 1.75f;
						}
						hitr = new float[] { 0f,0f,0f,12f,12f,20f };
						break;
				}
				if (num[1] == 7) {
					// Overwrites entries 0 and 3 of the array just assigned: eatx 11 gives −2.5
					// and 17.
					hitr[0] = -eatx / 2 + 3; //ヒット範囲は原点
					hitr[3] = eatx + 6; //縦横一定
				} else {
					hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
					hitr[3] = eatx + 16; //縦横一定
				}
				break;
			case 8: //格闘スキル
			case 19:
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 14;
								eaty = 33;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 14;
								eaty = 29;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 24;
								eaty = 32;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 22;
								eaty = 28;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 9 };
						eatx = 12;
						eaty = 54;
						eatz = 0;
						hitr[1] += 8;
						break;
					case 3: //ローキック
						chrn = new int[] { 10 };
						eatx = 16;
						eaty = 22;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 8 };
						eatx = 12;
						eaty = 47;
						eatz = 0;
						break;
					case 5: //ゴング
						switch (num[2]) {
							case -1:
								hitf = 2; //無限
								eatlimit = 216000; //1時間
								break;
							case 0:
								chrn = new int[] { 0 };
								break;
						}
						eatx = 20f;
						eaty = 30f;
						eatz = 0f;
						break;
					case 6: //雷撃時乱舞
						chrn = new int[] { 46 };
						eatrace = false;
						// A short free shot: a 24-step life, the shot flag set and a forward speed
						// of 5.25.
						eatlimit = 24;
						eaatshotdf = true;
						eatx = 28;
						eaty = 34;
						eatz = 0;
						eacvx = hoko * 5.25f;
						hitr = new float[] { 0f,0f,0f,24f,12f,20f };
						break;
					case 7: //雷撃落下地点処理
						switch (num[2]) {
							case 0:
								chrn = new int[] { 10 };
								eatx = 16;
								eaty = 22;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 0 };
								eatx = 24;
								eaty = 32;
								eatz = 0;
								break;
							case 2:
								chrn = new int[] { 8 };
								eatx = 12;
								eaty = 47;
								eatz = 0;
								break;
						}
						break;
					case 8: //伸脚
						chrn = new int[] { 85, 84 };
						eaatoffsetrank = -1;
						eatx = 6;
						eaty = 26;
						eatz = 0;
						break;
				}
				switch (num[1]) {
					case 8:
						break;
					case 6:
						hitr[0] = -eatx / 2 + 6; //ヒット範囲は原点
						hitr[3] = eatx + 12; //縦横一定
						break;
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 9: //スライド
			case 20:
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 12;
								eaty = 28;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 12;
								eaty = 24;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 14;
								eaty = 16;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 14;
								eaty = 11;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 9 };
						eatx = 8;
						eaty = 44;
						eatz = 0;
						hitr[1] += 8;
						break;
					case 3: //ローキック
						chrn = new int[] { 10 };
						eatx = 13;
						eaty = 19;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 8 };
						eatx = 11;
						eaty = 30;
						eatz = 0;
						break;
					case 5: //崩撃
						chrn = new int[] { 86 };
						eatrace = false;
						eatlimit = 600;
						eaatshotdf = true;
						eatx = 17;
						eaty = 30;
						eatz = 0;
						eacvx = hoko * 5.25f;
						hitr = new float[] { 0f,0f,0f,24f,12f,20f };
						break;
					case 6: //キック
						chrn = new int[] { 87 };
						eatrace = false;
						eatlimit = 600;
						eaatshotdf = true;
						// A fixed offset rank of 3 and the fastest forward speed of this family,
						// 8.25.
						eaatoffsetrank = 3;
						eatx = 17;
						eaty = 30;
						eatz = 0;
						eacvx = hoko * 8.25f;
						hitr = new float[] { 0f,0f,0f,24f,24f,32f };
						break;
					case 7: //雷撃
						chrn = new int[] { 88 };
						eaatoffsetrank = -1;
						eatx = 14;
						eaty = 16;
						eatz = 0;
						break;
				}
				switch (num[1]) {
					case 5:
					case 6:
						hitr[0] = -eatx / 2 + 6; //ヒット範囲は原点
						hitr[3] = eatx + 12; //縦横一定
						break;
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 10: //雷撃スキル
			case 21:
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 4 };
								eatx = 6;
								eaty = 16;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 5 };
								eatx = 6;
								eaty = 16;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 12;
								eaty = 16;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 12;
								eaty = 11;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 8 };
						eatx = 9;
						eaty = 29;
						eatz = 0;
						hitr[1] += 12;
						break;
					case 3: //ローキック
						chrn = new int[] { 0 };
						eatx = 12;
						eaty = 13;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 89 };
						eatx = 13;
						eaty = 19;
						eatz = 0;
						break;
					case 5: //ゴング
						switch (num[2]) {
							case -1:
								hitf = 2; //無限
								eatlimit = 216000; //1時間
								break;
							case 0:
								chrn = new int[] { 0 };
								break;
						}
						eatx = 10;
						eaty = 13;
						eatz = 0;
						break;
					case 6: //乱撃雷
						chrn = new int[] { 93, 90, 91, 92 };
						eatx = 19;
						eaty = 16;
						eatz = 0;
						eacvx = hoko * 5.25f;
						hitr = new float[] { 0f,0f,0f,24f,12f,20f };
						break;
					case 7: //キック
						chrn = new int[] { 17 };
						eatx = 8;
						eaty = 10;
						eatz = 0;
						hitr[1] -= 8;
						break;
				}
				if (num[1] == 6) {
					hitr[0] = -eatx / 2 + 6; //ヒット範囲は原点
					hitr[3] = eatx + 12; //縦横一定
				} else {
					hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
					hitr[3] = eatx + 16; //縦横一定
				}
				break;
			case 22: //カルラ斬り
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 22 };
								eatx = 23f;
								eaty = 28f;
								eatz = 0f;
								break;
							case 1:
								chrn = new int[] { 23 };
								eatx = 21;
								eaty = 21;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 25 };
								eatx = 28f;
								eaty = 26f;
								eatz = 0f;
								break;
							case 1:
								chrn = new int[] { 26 };
								eatx = 24;
								eaty = 24;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 29 };
						eatx = 11;
						eaty = 48;
						eatz = 0;
						break;
					case 3: //ローキック
						chrn = new int[] { 32 };
						eatx = 23;
						eaty = 17;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 32 };
						eatx = 23;
						eaty = 17;
						eatz = 0;
						break;
					case 5: //キック
						chrn = new int[] { 34 };
						eatx = 24;
						eaty = 27;
						eatz = 0;
						for (a = 0; a < 2; a++) {
							eacSR[a].flipY = true;
						}
						break;
				}
				switch (num[1]) {
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 23: //カルラ
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 12;
								eaty = 28;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 12;
								eaty = 24;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 19;
								eaty = 27;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 18f;
								eaty = 24f;
								eatz = 0f;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 8 };
						eatx = 8;
						eaty = 37;
						eatz = 0;
						hitr[1] += 8;
						break;
					case 3: //ローキック
						chrn = new int[] { 11 };
						eatx = 9;
						eaty = 17;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 8 };
						eatx = 8;
						eaty = 37;
						eatz = 0;
						break;
					case 5: //ペルソナ：強
						chrn = new int[] { 94 };
						eatrace = false;
						eatlimit = 600;
						eaatshotdf = true;
						eatx = 15;
						eaty = 27;
						eatz = 0;
						eacvx = hoko * 5.25f;
						hitr = new float[] { 0f,0f,0f,24f,12f,20f };
						break;
					case 6: //カルラ（何もない）
						chrn = new int[] { 94 };
						eatrace = false;
						eatlimit = 600;
						eaatshotdf = true;
						eatx = 15;
						eaty = 27;
						// Four pieces are spread in depth 24 apart: num[2] 0 to 3 give eatz −36,
						// −12, 12 and 36.
						eatz = (num[2] - 1.5f) * 24f;
						eacvx = hoko * 5.25f;
						hitr = new float[] { 0f,0f,0f,24f,12f,20f };
						break;
					case 7: //キック
						chrn = new int[] { 94 };
						for (a = 0; a < 2; a++) {
							eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 90f);
						}
						eatrace = false;
						eatlimit = 600;
						eaatshotdf = true;
						eaatoffsetrank = -1;
						eatx = 6f;
						eaty = 35f;
						eatz = 0f;
						// Two pieces diverge slightly in x, −0.625 and +0.625 times facing, while
						// launched upward. ListUpdate's gravity for family 23 variant 7 then bends
						// them back down.
						eacvx = (num[2] - 0.5f) * 1.25f * hoko;
						// The initial rise of 12 per step is what ListUpdate subtracts from,
						// giving a 42-unit climb over eight steps.
						eacvy = 12f;
						hitr = new float[] { 0f,0f,0f,12f,24f,20f };
						break;
				}
				switch (num[1]) {
					case 5:
					case 6:
						hitr[0] = -eatx / 2 + 6; //ヒット範囲は原点
						hitr[3] = eatx + 12; //縦横一定
						break;
					case 7:
						break;
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 24: //キック
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 2 };
								eatx = 10;
								eaty = 30;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 3 };
								eatx = 9;
								eaty = 28;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 6 };
								eatx = 16;
								eaty = 24;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 7 };
								eatx = 12;
								eaty = 24;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 9 };
						eatx = 8;
						eaty = 44;
						eatz = 0;
						hitr[1] += 8;
						break;
					case 3: //ローキック
						chrn = new int[] { 11 };
						eatx = 9;
						eaty = 17;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 13 };
						eatx = 14;
						eaty = 28;
						eatz = 0;
						break;
					case 5: //残影撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 46 };
								break;
							case 1:
								chrn = new int[] { 47 };
								break;
							case 2:
								chrn = new int[] { 48 };
								break;
							case 3:
								chrn = new int[] { 49 };
								break;
						}
						eatrace = false;
						eatlimit = 600;
						eaatpower += Game_PlayerBorn.pfatpower[playerid,attacknum + 1] * num[2]; //乱撃（オフセットランク計算）
						eaatshotdf = true;
						eaatoffsetrank = num[2];
						eatx = 17;
						eaty = 30;
						eatz = 0;
						eacvx = hoko * 5.25f;
						hitr = new float[] { 0f,0f,0f,24f,(num[2] * 4) + 12,(num[2] * 4) + 20 }; //乱撃（順に当てていく）
						if (num[2] == 3) {
							eaatdamage = 6; //乱撃最後の攻撃だけ威力2倍
						}
						break;
					case 6: //藍撃
						chrn = new int[] { 13 };
						eatx = 14;
						eaty = 28;
						eatz = 0;
						break;
					case 7: //キック
						chrn = new int[] { 13 };
						eatx = 22;
						eaty = 17;
						eatz = 0;
						break;
				}
				if (num[1] == 5) {
					hitr[0] = -eatx / 2 + 6; //ヒット範囲は原点
					hitr[3] = eatx + 12; //縦横一定
				} else {
					hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
					hitr[3] = eatx + 16; //縦横一定
				}
				break;
			case 25: //打ち上げ
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 20 };
								eatx = 19;
								eaty = 26;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 21 };
								eatx = 18;
								eaty = 20;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 20 };
								eatx = 26;
								eaty = 25;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 21 };
								eatx = 21;
								eaty = 20;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 29 };
						eatx = 7;
						eaty = 42;
						eatz = 0;
						break;
					case 3: //ローキック
						chrn = new int[] { 0 };
						eatx = 12;
						eaty = 13;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 20 };
						eatx = 24;
						eaty = 26;
						eatz = 0;
						break;
					case 5: //ゴング
						switch (num[2]) {
							case -1:
								hitf = 2; //無限
								eatlimit = 216000; //1時間
								break;
							case 0:
								chrn = new int[] { 32 };
								break;
						}
						eatx = 21;
						eaty = 17;
						eatz = 0;
						break;
					case 6: //回避レーザー
						chrn = new int[] { 95, 96, 95 };
						eatx = 18;
						eaty = 17;
						eatz = -4;
						break;
					case 7: //蹴り
						chrn = new int[] { 20 };
						eatx = 26;
						eaty = 25;
						eatz = 0;
						break;
				}
				switch (num[1]) {
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 26: //雷撃後
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 6;
								eaty = 22;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 6;
								eaty = 20;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 6 };
								eatx = 11;
								eaty = 20;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 7 };
								eatx = 11;
								eaty = 19;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 8 };
						eatx = 5;
						eaty = 27;
						eatz = 0;
						hitr[1] += 8;
						break;
					case 3: //ローキック
						chrn = new int[] { 15 };
						eatx = 13;
						eaty = 30;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 15 };
						eatx = 13;
						eaty = 30;
						eatz = 0;
						break;
					case 5: //崩撃
					case 6: //雷撃
					case 7: //キック
						chrn = new int[] { 98, 97 };
						// Pieces 0 and 1 start at opposite points of the loop that ListUpdate
						// drives for family 26, already turned 270° and 90°.
						switch (num[2]) {
							case 0:
								eatx = 8;
								eaty = 10;
								for (a = 0; a < 2; a++) {
									eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 270f);
								}
								break;
							case 1:
								eatx = -8;
								eaty = 26;
								for (a = 0; a < 2; a++) {
									eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 90f);
								}
								break;
						}
						break;
				}
				switch (num[1]) {
					case 5:
					case 6:
					case 7:
						break;
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 27: //雷撃
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 10;
								eaty = 25;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 8;
								eaty = 23;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 17;
								eaty = 24;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 14;
								eaty = 22;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 8 };
						eatx = 9;
						eaty = 29;
						eatz = 0;
						hitr[1] += 12;
						break;
					case 3: //ローキック
						chrn = new int[] { 10 };
						eatx = 12;
						eaty = 17;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 4 };
						eatx = 7;
						eaty = 34;
						eatz = 0;
						break;
					case 5: //ペルソナ強
						chrn = new int[] { 99 };
						eatrace = false;
						eatlimit = 600;
						eaatshotdf = true;
						eatx = 19;
						eaty = 18;
						eatz = 0;
						eacvx = hoko * 6.75f;
						hitr = new float[] { 0f,0f,0f,24f,12f,20f };
						break;
					case 6: //藍撃
						switch (num[2]) {
							case 0:
							case 1:
								chrn = new int[] { 0 };
								eatx = 10;
								eaty = 25;
								eatz = 0;
								break;
							case 2:
								chrn = new int[] { 10 };
								eatx = 12;
								eaty = 17;
								eatz = 0;
								break;
							case 3:
								chrn = new int[] { 8 };
								eatx = 9;
								eaty = 29;
								eatz = 0;
								break;
						}
						break;
					case 7: //キック
						chrn = new int[] { 0 };
						eatlimit = 4;
						eatx = 21;
						eaty = 24;
						eatz = 0;
						break;
				}
				if (num[1] == 5) {
					hitr[0] = -eatx / 2 + 6; //ヒット範囲は原点
					hitr[3] = eatx + 12; //縦横一定
				} else {
					hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
					hitr[3] = eatx + 16; //縦横一定
				}
				break;
			case 28: //雷撃
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 8;
								eaty = 32;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 8;
								eaty = 30;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 15;
								eaty = 32;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 12;
								eaty = 30;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 8 };
						eatx = 7;
						eaty = 38;
						eatz = 0;
						hitr[1] += 8;
						break;
					case 3: //ローキック
						chrn = new int[] { 10 };
						eatx = 12;
						eaty = 27;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 0 };
						eatx = 17;
						eaty = 32;
						eatz = 0;
						break;
					case 5: //ハンマースイープ
						chrn = new int[] { 100,101 };
						eatlimit = 216000; //1時間
						eaatoffsetrank = -1;
						// Grid layout, four rows per column and 24 units apart: piece 5 is column
						// 1 and row 1, so (12, −28). The 216000-step life with tracing still on
						// means the owner's death or attack change ends it in practice.
						eatx = (num[2] / 4) * 24f - 12f;
						eaty = (num[2] % 4) * -24f - 4f;
						eatz = 0f;
						break;
					case 6: //サードアイ
						// Column pieces of five: remainder 0 is drawn turned 180°, remainders 0
						// and 4 use the end sprite, and the rest use the middle sprite.
						switch (num[2] % 5) {
							case 0:
								chrn = new int[] { 102, 104 };
								for (a = 0; a < 2; a++) {
									eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 180f);
								}
								break;
							case 4:
								chrn = new int[] { 102, 104 };
								break;
							default:
								chrn = new int[] { 103, 104 };
								break;
						}
						eatrace = false;
						eatlimit = 216000; //1時間
						// Columns of five, 40 apart from x 92, rows 24 apart from y 132. Piece 7
						// is column 1 and row 2, so (132, 180), which is 270 units up after the
						// 1.5 scale. ListUpdate drops each piece 36 at a time from there.
						eatx = (num[2] / 5) * 40f + 92f;
						eaty = (num[2] % 5 + 5) * 24f + 12f;
						eatz = 0f;
						// These pieces start with no hit. ListUpdate enables it at eat 4, after
						// the first-update field clamp.
						hitf = 0;
						hitr = new float[] { 0f, 0f, 0f, 40f, 32f, 40f };
						break;
					case 7: //[Key]－
						eaatoffsetrank = -1;
						eatx = 0;
						eaty = 29;
						eatz = 0;
						hitr = new float[] { 0f,0f,0f,56f,56f,32f };
						break;
				}
				switch (num[1]) {
					case 5:
					case 6:
					case 7:
						break;
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 29: //カルラ砲
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 10;
								eaty = 28;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 10;
								eaty = 24;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 105 };
								eatx = 20;
								eaty = 32;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 105 };
								eatx = 36;
								eaty = 32;
								eatz = 0;
								break;
							case 2:
								chrn = new int[] { 105 };
								eatx = 16;
								eaty = 30;
								eatz = 0;
								break;
							case 3:
								chrn = new int[] { 105 };
								eatx = 30;
								eaty = 26;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 8 };
						eatx = 8;
						eaty = 37;
						eatz = 0;
						hitr[1] += 8;
						break;
					case 3: //ローキック
						chrn = new int[] { 11 };
						eatx = 9;
						eaty = 17;
						eatz = 0;
						break;
					case 4: //ハンマー
						switch (num[2]) {
							case 0:
								chrn = new int[] { 105 };
								eatx = 16;
								eaty = 32;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 105 };
								eatx = 28;
								eaty = 32;
								eatz = 0;
								break;
						}
						break;
					case 5: //偶数番
						chrn = new int[] { 105 };
						// The offset moves back 4 per piece while speed rises 8.25 per piece.
						// Piece 0 starts at x 1 with speed 8.25, and piece 1 starts at −3 with
						// speed 16.5.
						eatx = (num[2] + 1) * -4 + 5;
						eaty = 32;
						eatz = 0;
						eacvx = hoko * (num[2] + 1) * 8.25f;
						hitr = new float[] { 0f,0f,0f,12f, 12f,20f };
						break;
					case 6: //奇数番
						chrn = new int[] { 105 };
						eatx = (num[2] + 1) * -4 + 5;
						eaty = 32;
						eatz = 0;
						eacvx = 0;
						// Odd-numbered pieces start rising at (num[2]+1)*6 per step. ListUpdate
						// later turns this into a square path.
						eacvy = (num[2] + 1) * 6;
						hitr = new float[] { 0f,0f,0f,12f,12f,20f };
						break;
				}
				switch (num[1]) {
					case 5:
					case 6:
						break;
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 30: //カルラブレイク
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 2 };
								eatx = 10;
								eaty = 27;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 3 };
								eatx = 9;
								eaty = 27;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 6 };
								eatx = 14;
								eaty = 22;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 7 };
								eatx = 12;
								eaty = 21;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 8 };
						eatx = 9;
						eaty = 29;
						eatz = 0;
						hitr[1] += 12;
						break;
					case 3: //ローキック
						chrn = new int[] { 11 };
						eatx = 9;
						eaty = 16;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 106 };
						eatx = 26;
						eaty = 25;
						eatz = 0;
						break;
					case 5: //チャージ振動波
						chrn = new int[] { 107,108 };
						eatx = 38;
						eaty = 24;
						eatz = 0;
						break;
					case 6: //ガード解除
						chrn = new int[] { 111,110,109 };
						eatrace = false;
						// The guard pose has a fixed life of 3642 steps, matching the outro events
						// that ListUpdate places at eat 3612–3616.
						eatlimit = 3642;
						eaatoffsetrank = -1;
						eatx = 12;
						eaty = 12;
						eatz = 0;
						hitf = 0;
						break;
					case 7: //アッパー始動
						chrn = new int[] { 112 };
						eatlimit = 8;
						eatx = 10;
						eaty = 25.5f;
						eatz = 0;
						hitf = 0;
						for (a = 0; a < 2; a++) {
							eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 180f);
						}
						break;
				}
				switch (num[1]) {
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 31: //打撃
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 2 };
								eatx = 12;
								eaty = 33;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 3 };
								eatx = 13;
								eaty = 32;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 6 };
								eatx = 18;
								eaty = 26;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 7 };
								eatx = 13;
								eaty = 25;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 9 };
						eatx = 10;
						eaty = 49;
						eatz = 0;
						hitr[1] += 8;
						break;
					case 3: //ローキック
						chrn = new int[] { 40,44,114,115 };
						eatx = 14;
						eaty = 0;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 0 };
						eatx = 17;
						eaty = 17;
						eatz = 0;
						break;
					case 5: //ボディブロー
						chrn = new int[] { 113,40,44,114,115 };
						eatrace = false;
						// A 40-step free shot whose second phase begins at eat 32 in ListUpdate.
						// Five sprites are loaded, slot 0 for the first phase and slots 1–4 for
						// the second.
						eatlimit = 40;
						eatx = 14;
						eaty = 20;
						eatz = 0;
						eacvx = hoko * 5.25f;
						hitr = new float[] { 0f,0f,0f,12f,12f,20f };
						break;
					case 6: //キック
						chrn = new int[] { 40,44,114,115 };
						eatx = 25;
						eaty = 31;
						eatz = 0;
						break;
					case 7: //短射撃
						chrn = new int[] { 118,117,116 };
						eaatoffsetrank = -1;
						// Four small shots spaced 16 apart and centred on the owner: num[2] 0 to 3
						// give x −24, −8, 8 and 24. They rise 4.75 per step and odd ones are
						// mirrored.
						eatx = 16f * (num[2] - 1.5f);
						eaty = 3f;
						eatz = 0f;
						eacvy = 4.75f;
						if (num[2] % 2 == 1) { //奇数は左向き
							for (a = 0; a < 2; a++) {
								eacSR[a].flipX = true;
							}
						}
						hitr = new float[] { 0f,0f,0f,32f,32f,40f };
						break;
				}
				switch (num[1]) {
					case 7:
						break;
					case 5:
						hitr[0] = -eatx / 2 + 3; //ヒット範囲は原点
						hitr[3] = eatx + 6; //縦横一定
						break;
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 32: //ローキック
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 14;
								eaty = 31;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 12;
								eaty = 28;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 13 };
								eatx = 16;
								eaty = 31;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 14 };
								eatx = 16;
								eaty = 26;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 8 };
						eatx = 14;
						eaty = 34;
						eatz = 0;
						hitr[1] += 12;
						break;
					case 3: //ローキック
						chrn = new int[] { 13 };
						eatx = 17;
						eaty = 19;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 13 };
						eatx = 16;
						eaty = 31;
						eatz = 0;
						break;
					case 5: //ペルソナ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 60 };
								break;
							case 1:
								chrn = new int[] { 61 };
								break;
							case 2:
								chrn = new int[] { 62 };
								break;
							case 3:
								chrn = new int[] { 63 };
								break;
						}
						eatrace = false;
						eatlimit = 600;
						eaatpower += Game_PlayerBorn.pfatpower[playerid,attacknum + 1] * num[2]; //乱撃（オフセットランク計算）
						eaatshotdf = true;
						eaatoffsetrank = num[2];
						eatx = 18;
						eaty = 33;
						eatz = 0;
						eacvx = hoko * 6.75f;
						hitr = new float[] { 0f,0f,0f,24f,(num[2] * 4) + 12, (num[2] * 4) + 20 };
						if (num[2] == 3) {
							eaatdamage = 6; //最後の攻撃だけ威力2倍
						}
						break;
					case 6: //藍撃
						chrn = new int[] { 65 };
						eatx = 18;
						eaty = 17;
						eatz = 0;
						hitr[1] -= 8;
						break;
					case 7: //キック
						chrn = new int[] { 44,43 };
						eatlimit = 8;
						eatx = 23;
						eaty = 33;
						eatz = 0;
						break;
				}
				if (num[1] == 5) {
					hitr[0] = -eatx / 2 + 6; //ヒット範囲は原点
					hitr[3] = eatx + 12; //縦横一定
				} else {
					hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
					hitr[3] = eatx + 16; //縦横一定
				}
				break;
			case 33: //ドラゴンアッパー
				switch (num[1]) {
					case 0: //ドラゴンアッパー
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatlimit = 4;
								eaatshotdf = true;
								eatx = 14;
								eaty = 12;
								eatz = 0;
								// Piece 0 is a four-step dash straight forward at 16 per step.
								eacvx = 16 * hoko;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatlimit = 4;
								eaatshotdf = true;
								eatx = 14;
								eaty = 12;
								eatz = 0;
								// Piece 1 takes the same speed angled 30° downward: 16*√3/2 ≈
								// 13.86 forward and 8 down per step.
								eacvx = 16 * hoko * Mathf.Sqrt(3) / 2;
								eacvy = -8;
								break;
						}
						// A shared box with entry 1 at 4. Entries 0 and 3 are then derived below
						// with extra padding.
						hitr = new float[] { 0f,4f,0f,24f,16f,24f };
						break;
					case 1: //ドラゴンアッパー振動
						if (num[2] == 0) {
							chrn = new int[] { 119 };
						} else {
							chrn = new int[] { 120 };
						}
						// Chain pieces step out 24 at a time from 14. ListUpdate spawns each next
						// index on the second update, up to index 11.
						eatx = num[2] * 24 + 14;
						eaty = 12;
						eatz = 0;
						break;
					case 2: //ドラゴンハンマー
						chrn = new int[] {121};
						eatrace = false;
						eatlimit = 600;
						eaatshotdf = true;
						eatx = 26;
						eaty = num[2] * 16 + 12;
						eatz = 0;
						eacvx = hoko * 5.25f;
						hitr = new float[] { 0f,0f,0f,24f,12f,20f };
						break;
					case 3: //ドラゴンスラッシュ
						chrn = new int[] {121};
						eatrace = false;
						eatlimit = 600;
						eaatshotdf = true;
						eatx = 26;
						eaty = 12;
						eatz = (num[2] - 1.5f) * 24;
						eacvx = hoko * 5.25f;
						hitr = new float[] { 0f,0f,0f,24f,12f,20f };
						break;
					case 4: //ハンマー振動
						chrn = new int[] { 40,44,114,115 };
						eatlimit = 10;
						eaatoffsetrank = -1;
						eatx = Mathf.Cos(((eat + (num[2] * 4)) * 30) * Mathf.Deg2Rad) * 24f;
						eaty = 8f;
						eatz = Mathf.Sin(((eat + (num[2] * 4)) * 30) * Mathf.Deg2Rad) * 5f;
						eacvy = 3.5f;
						break;
				}
				switch (num[1]) {
					case 4:
						break;
					case 0:
						// This variant adds 6.5 more padding on each side than the usual rule.
						// eatx 14 gives hitr[0] −7 + 6 − 6.5 = −7.5 and hitr[3] 14 + 25 = 39.
						hitr[0] = -eatx / 2 + 6 - 6.5f; //ヒット範囲は原点
						hitr[3] = eatx + 12 + 13; //縦横一定
						break;
					case 1:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
					default:
						hitr[0] = -eatx / 2 + 6; //ヒット範囲は原点
						hitr[3] = eatx + 12; //縦横一定
						break;
				}
				break;
			case 34: //ジャックナイフ
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 122 };
								eatx = 33;
								eaty = 38;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 123 };
								eatx = 29;
								eaty = 25;
								eatz = 0;
								break;
						}
						break;
					case 1: //ドラゴンアッパー振動
						chrn = new int[] { 124 };
						switch (num[2]) {
							case 0:
								eatx = 32;
								eaty = 38.5f;
								eatz = -1f;
								break;
							case 1:
								eatx = 32;
								eaty = 38.5f;
								eatz = -1f;
								hitr[1] -= 8;
								break;
						}
						break;
					case 2: //ドラゴンハンマー
						chrn = new int[] { 126 };
						eatx = 20;
						eaty = 63;
						eatz = 0;
						break;
					case 3: //ドラゴンスラッシュ
						chrn = new int[] { 127 };
						eatx = 32;
						eaty = 34;
						eatz = 0;
						break;
					case 4: //ハンマー振動
						chrn = new int[] { 124 };
						eatx = 32;
						eaty = 38.5f;
						eatz = -1f;
						break;
					case 5: //強の
						chrn = new int[] { 128 };
						eatx = 0.5f;
						eaty = 63.5f;
						eatz = 0;
						for (a = 0; a < 2; a++) {
							eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 90f);
						}
						break;
					case 6: //雷撃後
						chrn = new int[] { -1, 129, 130, 131 };
						// Pieces 24 apart from x 28, starting with no hit. ListUpdate switches the
						// flag on and off around each piece's staggered sprite sequence.
						eatx = num[2] * 24 + 28;
						eaty = 12;
						eatz = 0;
						hitf = 0;
						break;
					case 7: //雷撃後
						chrn = new int[] { 132 };
						eaatoffsetrank = -1;
						eatx = 32;
						eaty = num[2] * 24 + 28;
						eatz = 0;
						hitr = new float[] { 0f,0f,0f,32f,40f,44f };
						break;
				}
				switch (num[1]) {
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 35: //カルラ
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 22 };
								eatx = 28f;
								eaty = 33f;
								eatz = 0f;
								break;
							case 1:
								chrn = new int[] { 23 };
								eatx = 26;
								eaty = 24;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 20 };
								eatx = 37;
								eaty = 31;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 21 };
								eatx = 30;
								eaty = 22;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 28 };
						eatx = 11;
						eaty = 54;
						eatz = 0;
						break;
					case 3: //ローキック
						chrn = new int[] { 31 };
						eatx = 24;
						eaty = 27;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 28 };
						eatx = 11;
						eaty = 54;
						eatz = 0;
						hitr[1] -= 8;
						break;
					case 5: //ゴング
						switch (num[2]) {
							case -1:
								hitf = 2; //無限
								eatlimit = 216000; //1時間
								break;
							case 0:
								chrn = new int[] { 25 };
								break;
						}
						eatx = 26;
						eaty = 32;
						eatz = 0;
						break;
					case 6: //彗星
						chrn = new int[] { 95, 96, 95 };
						eatx = 34;
						eaty = 31;
						eatz = 0;
						for (a = 0; a < 2; a++) {
							eacSR[a].flipY = true;
						}
						break;
					case 7: //キック
						chrn = new int[] { 35 };
						eatx = 27;
						eaty = 30;
						eatz = 0;
						hitr[1] -= 8;
						break;
				}
				switch (num[1]) {
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 36: //乱撃始動
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 2 };
								eatx = 9;
								eaty = 31;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 3 };
								eatx = 9;
								eaty = 31;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 13 };
								eatx = 12;
								eaty = 29;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 14 };
								eatx = 12;
								eaty = 26;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 8 };
						eatx = 9;
						eaty = 33;
						eatz = 0;
						hitr[1] += 12;
						break;
					case 3: //ローキック
						chrn = new int[] { 0 };
						eatx = 13;
						eaty = 17;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 13 };
						eatx = 12;
						eaty = 29;
						eatz = 0;
						break;
					case 5: //崩撃
						chrn = new int[] { 19 };
						eatx = 0;
						eaty = 0;
						eatz = 0;
						hitr[1] -= 4;
						break;
					case 6: //キック
						switch (num[2]) {
							case 0:
								chrn = new int[] { 83 };
								break;
							case 1:
								chrn = new int[] { 37 };
								break;
							case 2:
								chrn = new int[] { 38 };
								break;
						}
						eatlimit = 10;
						eaatoffsetrank = -1;
						eatx = Mathf.Cos(((eat + (num[2] * 4)) * 30) * Mathf.Deg2Rad) * 20f;
						eaty = 12f;
						eatz = Mathf.Sin(((eat + (num[2] * 4)) * 30) * Mathf.Deg2Rad) * 4f;
						eacvy = 3.5f;
						break;
					case 7: //伸脚
						chrn = new int[] { 132 };
						eaatoffsetrank = -1;
						eatx = 20;
						eaty = num[2] * 24 + 16;
						eatz = 0;
						hitr = new float[] { 0f,0f,0f,32f,32f,36f };
						break;
				}
				switch (num[1]) {
					case 5:
					case 6:
						break;
					case 7:
						// A sign-aware box rule for offsets that may be negative: the width uses
						// the absolute offset, and the offset keeps the side. eatx 20 gives −2 and
						// 36, −20 gives 2 and 36, and 0 gives a centred box of 32.
						if (eatx > 0) {
							hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
							hitr[3] = eatx + 16; //縦横一定
						} else if (eatx == 0) {
							hitr[0] = 0f; //ヒット範囲は原点
							hitr[3] = 32f; //縦横一定
						} else {
							hitr[0] = -eatx / 2 - 8; //ヒット範囲は原点
							hitr[3] = -eatx + 16; //縦横一定
						}
						break;
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 37: //蹴舞始動
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 4 };
								eatx = 8;
								eaty = 23;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 5 };
								eatx = 10;
								eaty = 20;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 17;
								eaty = 19;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 15;
								eaty = 14;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 8 };
						eatx = 10;
						eaty = 42;
						eatz = 0;
						hitr[1] += 8;
						break;
					case 3: //ローキック
						chrn = new int[] { 13 };
						eatx = 17;
						eaty = 19;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 13 };
						eatx = 17;
						eaty = 19;
						eatz = 0;
						break;
					case 5: //崩撃
						chrn = new int[] { 18 };
						eatx = -2;
						eaty = -1;
						eatz = 0;
						hitr[1] -= 4;
						break;
					case 6: //キック
						switch (num[2]) {
							case 0:
							case 1:
								chrn = new int[] { 4 };
								eatx = 8;
								eaty = 23;
								eatz = 0;
								break;
							case 2:
								chrn = new int[] { 8 };
								eatx = 10;
								eaty = 42;
								eatz = 0;
								break;
							case 3:
								chrn = new int[] { 13 };
								eatx = 17;
								eaty = 19;
								eatz = 0;
								break;
						}
						break;
					case 7: //伸脚
						chrn = new int[] { 0 };
						eatlimit = 4;
						eatx = 21;
						eaty = 19;
						eatz = 0;
						break;
				}
				if (num[1] != 5) {
					hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
					hitr[3] = eatx + 16; //縦横一定
				}
				break;
			case 38: //蹴舞
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 6;
								eaty = 22;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 6;
								eaty = 20;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 10;
								eaty = 14;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 8;
								eaty = 11;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 8 };
						eatx = 5;
						eaty = 27;
						eatz = 0;
						hitr[1] += 8;
						break;
					case 3: //ローキック
						chrn = new int[] { 0 };
						eatx = 10;
						eaty = 11;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 0 };
						eatx = 10;
						eaty = 11;
						eatz = 0;
						break;
					case 5: //穿
						chrn = new int[] { 135 };
						eatrace = false;
						eatlimit = 600;
						eaatshotdf = true;
						eatx = 22;
						eaty = 25;
						eatz = 0;
						eacvx = hoko * 3.75f;
						hitr = new float[] { 0f,0f,0f,12f,12f,20f };
						break;
					case 6: //派生蹴り
						chrn = new int[] { 133,134,135,136 };
						eatrace = false;
						eatlimit = 16;
						eatx = 0f;
						eaty = 0f;
						eatz = 0f;
						eacvy = 4.75f;
						hitf = 0;
						break;
					case 7: //蹴り
						switch (num[2]) {
							case 0:
								chrn = new int[] { 134 };
								break;
							case 1:
								chrn = new int[] { 135 };
								break;
							case 2:
								chrn = new int[] { 136 };
								break;
						}
						eatlimit = 10;
						eaatoffsetrank = -1;
						eatx = Mathf.Cos(((eat + (num[2] * 4)) * 30) * Mathf.Deg2Rad) * 15f;
						eaty = 12f;
						eatz = Mathf.Sin(((eat + (num[2] * 4)) * 30) * Mathf.Deg2Rad) * 3f;
						eacvy = 3.75f;
						break;
				}
				switch (num[1]) {
					case 5:
						hitr[0] = -eatx / 2 + 3; //ヒット範囲は原点
						hitr[3] = eatx + 6; //縦横一定
						break;
					case 6:
					case 7:
						break;
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 39: //ドラゴン突き
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 22 };
								eatx = 28;
								eaty = 27;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 23 };
								eatx = 24;
								eaty = 19;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 20 };
								eatx = 35;
								eaty = 24;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 21 };
								eatx = 29;
								eaty = 16;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 28 };
						eatx = 11;
						eaty = 46;
						eatz = 0;
						break;
					case 3: //ローキック
						chrn = new int[] { 26 };
						eatx = 26;
						eaty = 21;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 32 };
						eatx = 22;
						eaty = 17;
						eatz = 0;
						break;
					case 5: //蹴上げ
						chrn = new int[] { 98, 97 };
						switch (num[2]) {
							case 0:
								eatx = 8;
								eaty = 20;
								for (a = 0; a < 2; a++) {
									eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 270f);
								}
								break;
							case 1:
								eatx = -8;
								eaty = 36;
								for (a = 0; a < 2; a++) {
									eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 90f);
								}
								break;
						}
						break;
					case 6: //藍撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 26 };
								eatx = 26;
								eaty = 21;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 20 };
								eatx = 35;
								eaty = 24;
								eatz = 0;
								break;
							case 2:
								chrn = new int[] { 32 };
								eatx = 22;
								eaty = 17;
								eatz = 0;
								break;
						}
						break;
					case 7: //キック
						chrn = new int[] { 132 };
						eaatoffsetrank = -1;
						eatx = 36;
						eaty = 26;
						eatz = 0;
						hitr = new float[] { 0f,0f,0f,32f,32f,44f };
						break;
					case 8: //伸脚
						chrn = new int[] { 36 };
						eatx = -3;
						eaty = 4;
						eatz = 0;
						hitr[0] += 6;
						hitr[1] -= 4;
						break;
				}
				switch (num[1]) {
					case 5:
					case 8:
						break;
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 40: //フラフラ
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 137 };
								eatx = 22;
								eaty = 27;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 138 };
								eatx = 23;
								eaty = 17;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 139 };
								eatx = 30;
								eaty = 25;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 140 };
								eatx = 24;
								eaty = 20;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 141 };
						eatx = 14;
						eaty = 48;
						eatz = 0;
						break;
					case 3: //ローキック
						chrn = new int[] { 142 };
						eatx = 20;
						eaty = 17;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 143 };
						eatx = 31;
						eaty = 24;
						eatz = 0;
						break;
					case 5: //立ち
						chrn = new int[] { 132 };
						eatx = 35;
						eaty = 32;
						eatz = 0;
						for (a = 0; a < 2; a++) {
							eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 90f);
						}
						break;
					case 6: //雷撃後
						chrn = new int[] { 145, 146 };
						eatrace = false;
						eatlimit = 16;
						eaatshotdf = true;
						eatx = 25;
						eaty = 6;
						eatz = 0;
						eacvx = hoko * 8.25f;
						hitr = new float[] { 0f,0f,0f,24f,12f,20f };
						break;
					case 7: //雷撃後
						chrn = new int[] { 147 };
						eaatoffsetrank = -1;
						eatx = 23;
						eaty = 26;
						eatz = -5;
						break;
					case 8: //キック
						chrn = new int[] { 148 };
						eatx = 19;
						eaty = 20;
						eatz = 0;
						hitr[1] -= 4;
						break;
				}
				switch (num[1]) {
					case 6:
						hitr[0] = -eatx / 2 + 6; //ヒット範囲は原点
						hitr[3] = eatx + 12; //縦横一定
						break;
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 41: //2WayBullet
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 4 };
								eatx = 8;
								eaty = 23;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 5 };
								eatx = 10;
								eaty = 20;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 17;
								eaty = 19;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 15;
								eaty = 14;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 8 };
						eatx = 10;
						eaty = 42;
						eatz = 0;
						hitr[1] += 8;
						break;
					case 3: //ローキック
						chrn = new int[] { 11 };
						eatx = 10;
						eaty = 19;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 8 };
						eatx = 14;
						eaty = 34;
						eatz = 0;
						break;
					case 5: //コン
						chrn = new int[] { 0 };
						eatx = 18;
						eaty = 28;
						eatz = 0;
						break;
					case 6: //拳撃（強）
						chrn = new int[] { 149 };
						eatx = 8;
						eaty = 9;
						eatz = 0;
						eacvx = 7.75f * hoko;
						hitr = new float[] { 0f,0f,0f,20f,20f,28f };
						break;
				}
				if (num[1] == 6) {
					hitr[0] = -eatx / 2 + 5; //ヒット範囲は原点
					hitr[3] = eatx + 10; //縦横一定
				} else {
					hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
					hitr[3] = eatx + 16; //縦横一定
				}
				break;
			case 42: //散弾
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 4 };
								eatx = 8;
								eaty = 18;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 5 };
								eatx = 8;
								eaty = 17;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 14;
								eaty = 17;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 14;
								eaty = 11;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 8 };
						eatx = 11;
						eaty = 30;
						eatz = 0;
						hitr[1] += 12;
						break;
					case 3: //ローキック
						chrn = new int[] { 10 };
						eatx = 13;
						eaty = 19;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 10 };
						eatx = 13;
						eaty = 19;
						eatz = 0;
						break;
					case 5: //カルラ壁
						switch (num[2]) {
							case -1:
								hitf = 2; //無限
								eatlimit = 216000; //1時間
								break;
							case 0:
								chrn = new int[] { 0 };
								break;
						}
						eatx = 12;
						eaty = 14;
						eatz = 0;
						break;
					case 6: //散弾
						chrn = new int[] { 150,151 };
						eatrace = false;
						eatlimit = 20; //20Fまで移動
						eaatshotdf = true;
						eatx = 13;
						eaty = 19;
						eatz = 0;
						eacvx = hoko * 6.75f;
						hitr = new float[] { 0f,0f,0f,12f,12f,20f };
						break;
				}
				if (num[1] == 6) {
					hitr[0] = -eatx / 2 + 3; //ヒット範囲は原点
					hitr[3] = eatx + 6; //縦横一定
				} else {
					hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
					hitr[3] = eatx + 16; //縦横一定
				}
				break;
			case 43: //打撃
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 10;
								eaty = 28;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 12;
								eaty = 24;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 13 };
								eatx = 14;
								eaty = 28;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 14 };
								eatx = 14;
								eaty = 24;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 4 };
						eatx = 8;
						eaty = 39;
						eatz = 0;
						hitr[1] += 8;
						break;
					case 3: //ローキック
						chrn = new int[] { 11 };
						eatx = 9;
						eaty = 17;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 13 };
						eatx = 14;
						eaty = 28;
						eatz = 0;
						break;
					case 5: //ペルソナ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 46 };
								break;
							case 1:
								chrn = new int[] { 47 };
								break;
							case 2:
								chrn = new int[] { 48 };
								break;
							case 3:
								chrn = new int[] { 49 };
								break;
						}
						eatrace = false;
						eatlimit = 600;
						eaatpower += Game_PlayerBorn.pfatpower[playerid,attacknum + 1] * num[2]; //乱撃（オフセットランク計算）
						eaatshotdf = true;
						eaatoffsetrank = num[2];
						eatx = 19;
						eaty = 30;
						eatz = 0;
						eacvx = hoko * 6.75f;
						hitr = new float[] { 0f,0f,0f,24f,(num[2] * 4) + 12,(num[2] * 4) + 20 };
						if (num[2] == 3) {
							eaatdamage = 6; //最後の攻撃だけ威力2倍
						}
						break;
					case 6: //高層ダンジョン
						chrn = new int[] { 52, 154 };
						eatrace = false;
						eatx = 16;
						eaty = 32;
						eatz = 0;
						break;
					case 7: //周囲雷撃
						chrn = new int[] { -1, 50, 51, 52 };
						eaatoffsetrank = -1;
						eatx = Mathf.Cos((num[2] * 60) * Mathf.Deg2Rad) * 10f + 24f; //2D方向指定
						eaty = 20f;
						eatz = Mathf.Sin((num[2] * 60) * Mathf.Deg2Rad) * 2f;
						break;
				}
				switch (num[1]) {
					case 5:
						hitr[0] = -eatx / 2 + 6; //ヒット範囲は原点
						hitr[3] = eatx + 12; //縦横一定
						break;
					case 6:
					case 7:
						break;
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 44: //カルラブレイク
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 16;
								eaty = 33;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 14;
								eaty = 29;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 24;
								eaty = 32;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 22;
								eaty = 28;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 8 };
						eatx = 12;
						eaty = 47;
						eatz = 0;
						hitr[1] += 8;
						break;
					case 3: //ローキック
						chrn = new int[] { 0 };
						eatx = 20;
						eaty = 17;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 15 };
						eatx = 16;
						eaty = 42;
						eatz = 0;
						break;
					case 5: //ペルソナ
						chrn = new int[] { 46 };
						eatrace = false;
						eatlimit = 600;
						eaatshotdf = true;
						eatx = 19;
						eaty = 35;
						eatz = 0;
						eacvx = hoko * 6.75f;
						hitr = new float[] { 0f,0f,0f,24f,12f,20f };
						break;
					case 6: //藍撃
						chrn = new int[] { 0 };
						eatx = 17;
						eaty = 17;
						eatz = 0;
						break;
					case 7: //周囲雷撃
						chrn = new int[] { -1, 50, 51, 52 };
						eaatoffsetrank = -1;
						eatx = (-num[2] + 1) * 20f;
						eaty = 48;
						eatz = 0;
						hitr = new float[] { 0f,-7f,0f,32f,46f,32f };
						break;
					case 8: //キック
						chrn = new int[] { 0 };
						eatlimit = 4;
						eatx = 28;
						eaty = 32;
						eatz = 0;
						break;
				}
				switch (num[1]) {
					case 7:
						break;
					case 5:
						hitr[0] = -eatx / 2 + 6; //ヒット範囲は原点
						hitr[3] = eatx + 12; //縦横一定
						break;
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 45: //フェイタルクラッシュ
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 23 };
								eatx = 19;
								eaty = 29;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 24 };
								eatx = 18;
								eaty = 23;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 26 };
								eatx = 23;
								eaty = 25;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 27 };
								eatx = 17;
								eaty = 22;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 30 };
						eatx = 16;
						eaty = 49;
						eatz = 0;
						break;
					case 3: //ローキック
						chrn = new int[] { 32 };
						eatx = 19;
						eaty = 20;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 27 };
						eatx = 19;
						eaty = 20;
						eatz = 0;
						break;
					case 5: //偶数番
						chrn = new int[] { 156, 155 };
						eatx = 31;
						eaty = 30;
						eatz = 0;
						eacvx = hoko * 8.25f;
						hitr = new float[] { 0f,0f,0f,24f,8f,20f };
						break;
					case 6: //奇数番
						chrn = new int[] { 157, 96, 95 };
						eatrace = false;
						// Columns 40 apart starting at 91. These free pieces start with no hit,
						// and ListUpdate enables it at eat 4.
						eatx = (num[2] * 40) + 92f - 1f;
						eaty = 18;
						eatz = 0;
						hitf = 0;
						break;
					case 7: //キック
						switch (num[2]) {
							case -1:
								// Sentinel piece: hit flag 3, a 432000-step life, no sprite list
								// and its own large box, given a wider derivation in the second
								// switch below.
								hitf = 3; //無限
								eatlimit = 432000; //2時間
								eatx = 23.5f;
								eaty = 30.5f;
								eatz = 0;
								hitr = new float[] { 0f,0f,0f,39f,39f,32f };
								break;
							case 0:
								chrn = new int[] { 22 };
								// A fixed offset rank of 5. ListUpdate then cycles this piece
								// around its 7-unit square.
								eaatoffsetrank = 5;
								eatx = 27f;
								eaty = 27f;
								eatz = 0f;
								for (a = 0; a < 2; a++) {
									eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 270f);
								}
								break;
						}
						break;
					case 8: //ペルソナ
						chrn = new int[] { 54 };
						eatrace = false;
						eatlimit = 600;
						eaatshotdf = true;
						eatx = 31;
						eaty = 30;
						eatz = 0;
						eacvx = hoko * 9.75f;
						hitr = new float[] { 0f,0f,0f,24f,12f,20f };
						break;
				}
				switch (num[1]) {
					case 6:
						break;
					case 5:
					case 8:
						hitr[0] = -eatx / 2 + 6; //ヒット範囲は原点
						hitr[3] = eatx + 12; //縦横一定
						break;
					case 7:
						switch (num[2]) {
							case -1:
								hitr[0] = -eatx / 2 + 9.75f; //ヒット範囲は原点
								hitr[3] = eatx + 19.5f; //縦横一定
								break;
							case 0:
								hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
								hitr[3] = eatx + 16; //縦横一定
								break;
						}
						break;
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 46: //残影撃派生始動
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 14;
								eaty = 31;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 12;
								eaty = 28;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 17;
								eaty = 19;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 15;
								eaty = 14;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 8 };
						eatx = 14;
						eaty = 34;
						eatz = 0;
						hitr[1] += 12;
						break;
					case 3: //ローキック
						chrn = new int[] { 11 };
						eatx = 10;
						eaty = 19;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 8 };
						eatx = 10;
						eaty = 42;
						eatz = 0;
						break;
					case 5: //カルラ発動
						switch (num[2]) {
							case 0:
								chrn = new int[] { 121 };
								break;
							case 1:
								chrn = new int[] { 158 };
								break;
							case 2:
								chrn = new int[] { 159 };
								break;
							case 3:
								chrn = new int[] { 160 };
								break;
						}
						eatrace = false;
						eatlimit = 600;
						eaatpower += Game_PlayerBorn.pfatpower[playerid,attacknum + 1] * num[2]; //乱撃の威力指定（オフセットランク計算）
						eaatshotdf = true;
						eaatoffsetrank = num[2];
						eatx = 18;
						eaty = 33;
						eatz = 0;
						eacvx = hoko * 5.25f;
						hitr = new float[] { 0f,0f,0f,24f,(num[2] * 4) + 12,(num[2] * 4) + 20 }; //威力指定（順に当てていく）
						if (num[2] == 3) {
							eaatdamage = 6; //最後の攻撃だけ威力2倍
						}
						break;
					case 6: //藍撃
						if (num[2] == 0) {
							chrn = new int[] { 119 };
						} else {
							chrn = new int[] { 120 };
						}
						eatx = num[2] * 24 + 15;
						eaty = 33;
						eatz = 0;
						break;
					case 7: //伸脚
						chrn = new int[] { 38, 37, 83, 82 };
						eaatoffsetrank = -1;
						// Twelve pieces on two mirrored quarter arcs of radius 20 centred at (8,
						// 30), with 18° steps. Pieces 0–5 sit on the front arc and 6–11 mirror
						// them behind by negating x. Piece 5 is at 90°, so (8, 50).
						eatx = Mathf.Cos(((num[2] % 6) * 18) * Mathf.Deg2Rad) * 20f + 8f;
						if (num[2] / 6 == 1) {
							eatx = -eatx;
						}
						eaty = Mathf.Sin(((num[2] % 6) * 18) * Mathf.Deg2Rad) * 20f + 30f;
						eatz = 0f;
						hitr = new float[] { 0f,0f,0f,12f,12f,20f };
						break;
				}
				switch (num[1]) {
					case 5:
						hitr[0] = -eatx / 2 + 6; //ヒット範囲は原点
						hitr[3] = eatx + 12; //縦横一定
						break;
					case 7:
						if (eatx > 0) {
							hitr[0] = -eatx / 2 + 3; //ヒット範囲は原点
							hitr[3] = eatx + 6; //縦横一定
						} else if (eatx == 0) {
							hitr[0] = 0f; //ヒット範囲は原点
							hitr[3] = 12f; //縦横一定
						} else {
							hitr[0] = -eatx / 2 - 3; //ヒット範囲は原点
							hitr[3] = -eatx + 6; //縦横一定
						}
						break;
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 47: //気合砲
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 8;
								eaty = 25;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 8;
								eaty = 23;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 17;
								eaty = 24;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 14;
								eaty = 22;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 8 };
						eatx = 6;
						eaty = 31;
						eatz = 0;
						hitr[1] += 8;
						break;
					case 3: //ローキック
						chrn = new int[] { 0 };
						eatx = 12;
						eaty = 13;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 15 };
						eatx = 14;
						eaty = 33;
						eatz = 0;
						break;
					case 5: //気合砲
						chrn = new int[] { 50,51,52 };
						eatlimit = 12;
						eatx = 26;
						eaty = 38;
						eatz = 0;
						eacvx = 2f * 3f * hoko;
						eacvy = 0.75f;
						hitr = new float[] { 0f,0f,0f,12f,24f,20f };
						break;
					case 6: //藍撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 161 };
								eatx = 0;
								eaty = 32;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 162 };
								eatx = 0;
								eaty = 8; 
								eatz = 0;
								break;
						}
						eaatoffsetrank = -1;
						break;
					case 7: //伸脚
						switch (num[2]) {
							case 0:
								chrn = new int[] { 162 };
								eatx = 0;
								eaty = 32;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 161 };
								eatx = 0;
								eaty = 8;
								eatz = 0;
								break;
						}
						eaatoffsetrank = -1;
						for (a = 0; a < 2; a++) {
							eacSR[a].flipY = true;
						}
						break;
				}
				switch (num[1]) {
					case 5:
						hitr[0] = -eatx / 2 + 3; //ヒット範囲は原点
						hitr[3] = eatx + 6; //縦横一定
						break;
					case 6:
					case 7:
						break;
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 48: //カルラブレイク派生
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 10;
								eaty = 25;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 8;
								eaty = 23;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 6 };
								eatx = 14;
								eaty = 22;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 7 };
								eatx = 12;
								eaty = 21;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 9 };
						eatx = 6;
						eaty = 38;
						eatz = 0;
						hitr[1] += 8;
						break;
					case 3: //ローキック
						chrn = new int[] { 0 };
						eatx = 12;
						eaty = 13;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 7 };
						eatx = 15;
						eaty = 19;
						eatz = 0;
						break;
					case 5: //キック
						chrn = new int[] { 132 };
						eatx = 24;
						eaty = num[2] * 24 + 16;
						eatz = 0;
						break;
					case 6: //高層ダンジョン
						if (num[2] == 4) {
							chrn = new int[] { 40 };
						} else {
							chrn = new int[] { 83 };
						}
						eatx = 22;
						eaty = 24;
						eatz = 0;
						// Speed grows with the index: piece 0 moves 0.625 per step and piece 4
						// moves 5.625. Piece 4 also uses a different sprite, and the depth special
						// case in ListUpdate excludes it.
						eacvx = (hoko * (num[2] + 0.5f) * 1.25f);
						hitr = new float[] { 0f,0f,0f,16f,16f,24f };
						break;
					case 7: //ペルソナ
						chrn = new int[] { 165,166 };
						eatrace = false;
						eatlimit = 600;
						eaatshotdf = true;
						eatx = 19;
						eaty = 25;
						eatz = 0;
						eacvx = hoko * 6.75f;
						eacvy = -5.25f;
						hitr = new float[] { 0f,0f,0f,20f,20f,28f };
						break;
					case 8: //伸脚
						chrn = new int[] { 37 };
						eatlimit = 8;
						// eat is 0 here, so the start point is num[2]*72° around the same circle
						// ListUpdate moves it along. Piece 0 starts at (44, 44).
						eatx = Mathf.Cos(((eat + (num[2] * 4)) * 18) * Mathf.Deg2Rad) * 20f + 24f; //2D方向指定
						eaty = Mathf.Sin(((eat + (num[2] * 4)) * 18) * Mathf.Deg2Rad) * 20f + 44f;
						eatz = 0;
						hitr = new float[] { 0f,0f,0f,12f, 12f,20f };
						break;
				}
				switch (num[1]) {
					case 6:
						hitr[0] = -eatx / 2 + 4; //ヒット範囲は原点
						hitr[3] = eatx + 8; //縦横一定
						break;
					case 7:
						hitr[0] = -eatx / 2 + 5; //ヒット範囲は原点
						hitr[3] = eatx + 10; //縦横一定
						break;
					case 8:
						hitr[0] = -eatx / 2 + 3; //ヒット範囲は原点
						hitr[3] = eatx + 6; //縦横一定
						break;
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 49: //雷撃発動
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 4 };
								eatx = 6;
								eaty = 16;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 5 };
								eatx = 6;
								eaty = 16;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 168 };
								eatx = 32;
								eaty = 24;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 168 };
								eatx = 28;
								eaty = 18;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 9 };
						eatx = 6;
						eaty = 38;
						eatz = 0;
						hitr[1] += 8;
						break;
					case 3: //ローキック
						chrn = new int[] { 11 };
						eatx = 9;
						eaty = 16;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 8 };
						eatx = 6;
						eaty = 30;
						eatz = 0;
						break;
					case 5: //ペルソナ
						chrn = new int[] { 168 };
						eatrace = false;
						eatlimit = 600;
						eaatshotdf = true;
						eatx = 9;
						eaty = 26;
						eatz = 0;
						eacvx = hoko * 6.75f;
						hitr = new float[] { 0f,0f,0f,24f,12f,20f };
						break;
					case 6: //蹴舞
						chrn = new int[] { 132 };
						eaatoffsetrank = -1;
						eatx = 24;
						eaty = num[2] * 24 + 16;
						eatz = 0;
						break;
					case 7: //雷撃後
						chrn = new int[] { 169 };
						eatx = 4;
						eaty = 11;
						eatz = 0;
						break;
				}
				switch (num[1]) {
					case 7:
						break;
					case 5:
						hitr[0] = -eatx / 2 + 6; //ヒット範囲は原点
						hitr[3] = eatx + 12; //縦横一定
						break;
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 50: //蹴舞生成後
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 170 };
								eatx = 28;
								eaty = 27;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 170 };
								eatx = 28;
								eaty = 19;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 170 };
								eatx = 44;
								eaty = 27;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 170 };
								eatx = 44;
								eaty = 19;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 170 };
						eatx = 28;
						eaty = 51;
						eatz = 0;
						break;
					case 3: //ローキック
						chrn = new int[] { 170 };
						eatx = 28;
						eaty = 15;
						eatz = 0;
						break;
					case 4: //ハンマー
						eatx = 16;
						eaty = 32;
						eatz = 0;
						break;
					case 5: //ペルソナ
						chrn = new int[] { 171 };
						switch (num[2]) {
							case 0:
								eatx = 24;
								eaty = 32;
								eatz = 0;
								break;
							case 1:
								eatx = 24;
								eaty = 15;
								eatz = 0;
								break;
						}
						break;
					case 6: //藍撃
						eatx = 16;
						eaty = 32;
						eatz = 0;
						break;
					case 7: //キック
						chrn = new int[] { 173, 172 };
						// An eight-step foot pose. Piece 0 starts raised at y 35 and piece 1
						// lowered and flipped at y 11, and ListUpdate alternates them from there.
						eatlimit = 8;
						switch (num[2]) {
							case 0:
								eaty = 35;
								eatz = 0;
								for (a = 0; a < 2; a++) {
									eacSR[a].flipY = false;
								}
								break;
							case 1:
								eaty = 11;
								eatz = 0;
								for (a = 0; a < 2; a++) {
									eacSR[a].flipY = true;
								}
								break;
						}
						eatx = 44;
						break;
				}
				if (num[1] != 6) {
					hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
					hitr[3] = eatx + 16; //縦横一定
				}
				break;
			case 51: //チャージ（雷撃）
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 2 };
								eatx = 18;
								eaty = 38;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 3 };
								eatx = 19;
								eaty = 37;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 26;
								eaty = 35;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 22;
								eaty = 32;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 8 };
						eatx = 13;
						eaty = 52;
						eatz = 0;
						hitr[1] += 8;
						break;
					case 3: //ローキック
						chrn = new int[] { 15 };
						eatx = 16;
						eaty = 45;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 8 };
						eatx = 13;
						eaty = 52;
						eatz = 0;
						hitr[1] -= 8;
						break;
					case 5: //ペルソナ
						chrn = new int[] { 15 };
						eatx = 13;
						eaty = 42;
						eatz = 0;
						break;
					case 6: //藍撃
						switch (num[2]) {
							case 0:
								// Pieces 0 and 1 start at opposite corners of the 20-by-20 loop
								// that ListUpdate drives for family 51 variant 6, already rotated
								// to match.
								chrn = new int[] { 98, 97 }; //雷撃に対応したエフェクトに変換
								eatx = 10;
								eaty = 20;
								for (a = 0; a < 2; a++) {
									eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 270f);
								}
								break;
							case 1:
								chrn = new int[] { 98, 97 }; //雷撃に対応したエフェクトに変換
								eatx = -10;
								eaty = 40;
								for (a = 0; a < 2; a++) {
									eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 90f);
								}
								break;
						}
						break;
					case 7: //キック
						chrn = new int[] { 7 };
						eaatoffsetrank = -1;
						eatx = 4;
						eaty = 22;
						eatz = 0;
						for (a = 0; a < 2; a++) { //横向き
							eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 270f);
						}
						break;
				}
				switch (num[1]) {
					case 6:
						break;
					case 7:
						if (eatx > 0) {
							hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
							hitr[3] = eatx + 16; //縦横一定
						} else if (eatx == 0) {
							hitr[0] = 0f; //ヒット範囲は原点
							hitr[3] = 32f; //縦横一定
						} else {
							hitr[0] = -eatx / 2 - 8; //ヒット範囲は原点
							hitr[3] = -eatx + 16; //縦横一定
						}
						break;
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 52: //ドラゴン雷撃
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 4 };
								eatx = 8;
								eaty = 18;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 5 };
								eatx = 8;
								eaty = 17;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 0 };
								eatx = 14;
								eaty = 17;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 1 };
								eatx = 14;
								eaty = 11;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 8 };
						eatx = 11;
						eaty = 30;
						eatz = 0;
						hitr[1] += 12;
						break;
					case 3: //ローキック
						chrn = new int[] { 13 };
						eatx = 14;
						eaty = 17;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 13 };
						eatx = 14;
						eaty = 17;
						eatz = 0;
						break;
					case 5: //偶数番
						chrn = new int[] { 13 };
						eatx = 14;
						eaty = 17;
						eatz = 0;
						break;
					case 6: //奇数番
						switch (num[2]) {
							case 0:
								chrn = new int[] { 161 };
								eatx = 12;
								eaty = 22;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 162 };
								// Two pieces mirror each other at ±12 in x, with both children
								// turned 270°.
								eatx = -12;
								eaty = 22;
								eatz = 0;
								break;
						}
						for (a = 0; a < 2; a++) {
							eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 270f);
						}
						break;
					case 7: //伸脚
						chrn = new int[] { 8 };
						eaatoffsetrank = -1;
						eatx = 14;
						eaty = 17;
						eatz = 0;
						hitr[1] += 12;
						break;
					case 8: //ペルソナ
						chrn = new int[] { 17 };
						eatx = 14;
						eaty = 17;
						eatz = 0;
						hitr[1] -= 8;
						break;

				}
				switch (num[1]) {
					case 6:
						break;
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 53: //斬舞
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 2 };
								eatx = 16;
								eaty = 35;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 3 };
								eatx = 15;
								eaty = 33;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 6 };
								eatx = 21;
								eaty = 28;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 7 };
								eatx = 15;
								eaty = 26;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 9 };
						eatx = 12;
						eaty = 54;
						eatz = 0;
						hitr[1] += 8;
						break;
					case 3: //ローキック
						chrn = new int[] { 13 };
						eatx = 19;
						eaty = 33;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 40, 44,114, 115 };
						eatx = 15;
						eaty = 38;
						eatz = 0;
						break;
					case 5: //ペルソナ
						chrn = new int[] { 174, 40, 44, 114, 115 };
						eatrace = false;
						eatlimit = 40;
						eatx = 16;
						eaty = 38;
						eatz = 0;
						eacvx = hoko * 5.75f;
						hitr = new float[] { 0f,0f,0f,24f,16f,20f };
						break;
					case 6: //16
						chrn = new int[] { 175 };
						eatrace = false;
						eatlimit = 600;
						eatx = 16;
						eaty = 38;
						eatz = 0;
						eacvx = hoko * 8.25f;
						hitr = new float[] { 0f,0f,0f,24f,12f,20f };
						break;
					case 7: //16発ブレイク
						chrn = new int[] { 176 };
						eatrace = false;
						eatlimit = 600;
						eaatshotdf = true;
						eatx = 16;
						eaty = 38;
						eatz = 0;
						eacvx = hoko * 5.25f;
						hitr = new float[] { 0f,0f,0f,24f,12f,20f };
						break;
					case 8: //付加
						chrn = new int[] { 177 };
						// A five-step dash with the shot flag and a slightly lowered box (entry 1
						// at −1).
						eatlimit = 5;
						eaatshotdf = true;
						eatx = 16;
						eaty = 38;
						eatz = 0;
						eacvx = hoko * 5.25f;
						hitr = new float[] { 0f,-1f,0f,24f,10f,20f };
						break;
				}
				switch (num[1]) {
					case 5:
					case 6:
					case 7:
					case 8:
						hitr[0] = -eatx / 2 + 6; //ヒット範囲は原点
						hitr[3] = eatx + 12; //縦横一定
						break;
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
			case 54: //蹴舞
				switch (num[1]) {
					case 0: //打撃
						switch (num[2]) {
							case 0:
								chrn = new int[] { 22 };
								eatx = 20;
								eaty = 27;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 23 };
								eatx = 19;
								eaty = 20;
								eatz = 0;
								break;
						}
						break;
					case 1: //スラッシュ
						switch (num[2]) {
							case 0:
								chrn = new int[] { 25 };
								eatx = 24;
								eaty = 28;
								eatz = 0;
								break;
							case 1:
								chrn = new int[] { 26 };
								eatx = 23;
								eaty = 25;
								eatz = 0;
								break;
						}
						break;
					case 2: //突き
						chrn = new int[] { 29 };
						eatx = 9;
						eaty = 43;
						eatz = 0;
						break;
					case 3: //ローキック
						chrn = new int[] { 32 };
						eatx = 19;
						eaty = 17;
						eatz = 0;
						break;
					case 4: //ハンマー
						chrn = new int[] { 26 };
						eatx = 26;
						eaty = 23;
						eatz = 0;
						break;
					case 5: //ペルソナ
						chrn = new int[] { 54 };
						eatrace = false;
						eatlimit = 600;
						eaatshotdf = true;
						eatx = 29;
						eaty = 18;
						eatz = 0;
						eacvx = hoko * 6.75f;
						hitr = new float[] { 0f,0f,0f,24f,12f,20f };
						break;
					case 6: //藍撃
						chrn = new int[] { 20 };
						eatx = 26;
						eaty = 23;
						eatz = 0;
						break;
					case 7: //キック
						chrn = new int[] { 34 };
						eaatoffsetrank = -1;
						// The front piece sits at (12, 32, −4). The back piece mirrors it at (−12,
						// 18, 4) turned 180°, which is the pairing ListUpdate keeps while swapping
						// sides.
						switch (num[2]) {
							case 0:
								eatx = 12;
								eaty = 32;
								eatz = -4;
								break;
							case 1:
								eatx = -12;
								eaty = 18;
								eatz = 4;
								for (a = 0; a < 2; a++) {
									eacTR[a].localRotation = Quaternion.Euler(0f, 0f, 180f);
								}
								break;
						}
						break;
					case 8: //メタ
						chrn = new int[] { 25 };
						eatlimit = 4;
						eatx = 24;
						eaty = 28;
						eatz = 0;
						break;
				}
				switch (num[1]) {
					case 5:
						hitr[0] = -eatx / 2 + 6; //ヒット範囲は原点
						hitr[3] = eatx + 12; //縦横一定
						break;
					case 7:
						if (eatx > 0) {
							hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
							hitr[3] = eatx + 16; //縦横一定
						} else if (eatx == 0) {
							hitr[0] = 0f; //ヒット範囲は原点
							hitr[3] = 32f; //縦横一定
						} else {
							hitr[0] = -eatx / 2 - 8; //ヒット範囲は原点
							hitr[3] = -eatx + 16; //縦横一定
						}
						break;
					default:
						hitr[0] = -eatx / 2 + 8; //ヒット範囲は原点
						hitr[3] = eatx + 16; //縦横一定
						break;
				}
				break;
		}
		
		//プレイヤーと向きを合わせる
		hitr[0] *= eahoko;
		// Offsets and the box offset were written as if facing right, and multiplying them by
		// eahoko mirrors them for a left-facing effect. Velocities set by branches already include
		// hoko, so they are not multiplied again.
		eatx *= eahoko;
		// The spawn position is the base plus offset times 1.5, the same scale ListUpdate uses for
		// tracing effects. Example: x 100, eatx 17 and hoko −1 give eatx −17 and eax 74.5.
		eax += eatx * 1.5f;
		eay += eaty * 1.5f;
		eaz += eatz * 1.5f;
		//画像を変更し各座標を補正する
		if (chrn.Length > 0) {
			// Loads sprite slots from the global table for both layers. Chr holds 8 slots per
			// layer, so chrn may not exceed 8 entries. When chrn is empty the renderers keep their
			// current sprites.
			for (a = 0; a < 2; ++a) {
				for (b = 0; b < chrn.Length; ++b) {
					// A -1 entry skips that slot, leaving whatever sprite it held from earlier
					// use.
					if (chrn[b] != -1) {
						Chr[a, b] = Game_EffectABorn.b_Chr[a, chrn[b]];
					}
				}
				// Both layers start on slot 0, which ListUpdate changes later by slot number.
				eacSR[a].sprite = Chr[a, 0];
			}
		}
		// Left-facing effects turn the whole root 180° about Y, which mirrors both children
		// without touching flipX. Child rotations therefore read as written for either facing.
		if (hoko == -1) { //左向き
			eaTR.localRotation = Quaternion.Euler(0f, 180f, 0f);
		} else { //右向き
			eaTR.localRotation = Quaternion.Euler(0f, 0f, 0f);
		}
		// Layer 1 always draws above layer 0 within the same sorting layer.
		eacSR[0].sortingOrder = 0;
		eacSR[1].sortingOrder = 1;
		// Same rounding as ListUpdate, so the sprite appears in place before the first update. The
		// depth special case of family 48 variant 6 is only applied by ListUpdate.
		eaTR.localPosition = new Vector3(Mathf.Round(eax * 2f) * 0.005f, Mathf.Round(eay * 2f + eaz) * 0.005f, Mathf.Round(eaz * 2f) * 0.00005f);
	}

	/// <summary>
	/// Jumps the timeline to its last step. The next ListUpdate that gets past the pause gate and,
	/// for tracing effects, the hit-stop gate runs any eat == eatlimit events, increments eat to
	/// eatlimit + 1 and sets destroyf. Until then the effect is still live.
	/// </summary>
	public void HitHitDestroy() { //当たって消滅
		eat = eatlimit;
	}

	/// <summary>
	/// Sets eat directly. A value above eatlimit makes the next unpaused update flag the effect,
	/// while a smaller value lets the timed events from that point on fire again.
	/// </summary>
	public void SetTime(int val) { //進行時間指定
		eat = val;
	}

	//侵入口用[外部参ids読み込み用]
	public int GetID() { //ID
		return eaid;
	}
	/// <summary>
	/// pt 0 to 2 reads the type code array given to EBorn.
	/// </summary>
	public int GetNum(int pt) { //num[]取得
		return ean[pt];
	}
	public int GetHoko() { //向きを取得
		return eahoko;
	}
	public bool GetTrace() { //キャラクターを追尾するかどうか
		return eatrace;
	}
	public bool GetDie() { //死亡フラグを取得
		return eadie;
	}
	public int GetTime() { //経過時間
		return eat;
	}
	/// <summary>
	/// Reads from the settings array passed to EBorn. The spawn calls in this class pass five
	/// entries.
	/// </summary>
	public float GetAct(int pt) { //スキル用引数
		return eaa[pt];
	}
	public int GetAttackNum() { //攻撃状態を取得
		return eaattackn;
	}
	public int GetAttackID() { //攻撃IDを取得
		return eaattackid;
	}
	public int GetTimeLimit() { //時間限度
		return eatlimit;
	}
	public int GetAttackPower() { //ぶつかったときの攻撃の強さ
		return eaatpower;
	}
	public int GetAttackDamage() { //ダメージ値
		return eaatdamage;
	}
	public bool GetAttackSkillFlug() { //ターゲット切り替えスキルフラグ
		return eaatskillf;
	}
	public bool GetAttackShotDestroyFlug() { //ぶつかったら消えるタイプかどうか
		return eaatshotdf;
	}
	public int GetAttackOffsetRank() { //ランク差の影響度合い
		return eaatoffsetrank;
	}
	public int GetAttackSound(int pt) { //ヒット時サウンド
		return eaatsound[pt];
	}
	/// <summary>
	/// The unrounded position, before conversion to local units.
	/// </summary>
	public Vector3 GetPos() { //座標
		return new Vector3(eax, eay, eaz);
	}
	/// <summary>
	/// Zero when the last update was paused or was held by the owner's hit stop; otherwise equal to
	/// eacv.
	/// </summary>
	public Vector3 GetVec() { //移動値
		return new Vector3(eavx, eavy, eavz);
	}
	public Vector3 GetCVec() { //変化値（加速度）
		return new Vector3(eacvx, eacvy, eacvz);
	}
	/// <summary>
	/// Values used in this class are 0, 1, 2 and 3. The last two are only given to long-lived
	/// sentinel pieces.
	/// </summary>
	public int GetHitFlag() { //反射フラグ（0:なし / 1:あり）
		return hitf;
	}
	/// <summary>
	/// Entry 0 carries the facing sign unless a branch replaced the whole array.
	/// </summary>
	public float GetHitRange(int pt) { //ヒット範囲
		return hitr[pt];
	}
	/// <summary>
	/// Set by lifetime, owner checks or type rules. Once true, ListUpdate does nothing more until
	/// EBorn runs again.
	/// </summary>
	public bool GetDestroyFlug() { //消す
		return destroyf;
	}

	/// <summary>
	/// Destroys the root GameObject captured on the first EBorn call. Unity carries this out at the
	/// end of the current frame.
	/// </summary>
	public void DestroyObject() { //削除メソッド
		Object.Destroy (eaTR.gameObject);
	}
}
