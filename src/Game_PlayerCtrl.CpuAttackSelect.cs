/*
 * Builds a table of 41 attack flags from how far the target stands from plx, ply and plz, and
 * returns it. The target position comes from plpOB.plList[cptarget]. A switch on
 * Game_PlayerBorn.plchara[plid] then raises the flags whose distance windows contain the gap. A
 * throw flag is added next. After that, flags are cleared in a fixed order: by plattackn, by
 * plskillb, and by the per-move tables pfatlength and pfatcost checked against plskill. Index 39
 * is set after all of those filters and index 40 lies outside every clearing loop, so neither is
 * ever removed once raised.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Game_PlayerCtrl : MonoBehaviour {

	// ■コンピューター(CP)の攻撃選択
	public bool[] PlayerCP_AttackSelect(){

		// Every test below takes Mathf.Abs of the x and z gaps, so targets to the left and right
		// (or in front and behind) are treated alike. The y gap diy - ply keeps its sign, so a
		// window such as 39..87 only matches when the target's y is above ply, and a window such
		// as -111..-39 only matches when it is below.
		float	dix = plpOB.plList[cptarget].GetPos().x;  // ターゲット位置
		float	diy = plpOB.plList[cptarget].GetPos().y;
		float	diz = plpOB.plList[cptarget].GetPos().z;
		// Indices run from 0 to 40. Index 0 starts true and nothing in this method clears it.
		// Every other index starts false and only turns true through the tests below, so any index
		// a branch never mentions stays false, apart from the throw and index 39 steps after the
		// switch.
		bool[]	cpf = new bool[] {		// CPの行動フラグ
			true,false,false,false,false,
			false,false,false,false,false,
			false,false,false,false,false,
			false,false,false,false,false,
			false,false,false,false,false,
			false,false,false,false,false,
			false,false,false,false,false,
			false,false,false,false,false,
			false,
		};

		// Ids 0 to 10 share a branch with 11 to 21 (0 with 11, 1 with 12 and so on), while 22 to
		// 54 each have their own branch. Any other value matches no case, so only the throw flag
		// and index 39 can be raised. All bounds are strict, so a gap of exactly 48 fails both "<
		// 48f" and "48f <".
		switch ( Game_PlayerBorn.plchara[plid] ) {
			case 0:
			case 11:
				// Example: an x gap of 30, a z gap of 10 and a y gap of 0 pass here and at the
				// tests for 15 and 16, raising 1, 2, 4, 15 and 16. A y gap of 50 instead raises
				// only 3 and 15, because 50 lies inside 39..87 and -24..87 but not inside -24..24.
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if (  Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 39f < diy - ply && diy - ply < 87f ) {
					cpf[3] = true;	// 立ち中
				}
				// The dash window needs a tighter z gap (under 15) than the close attacks (under
				// 30), and it has no upper x limit. This pair of ids raises index 18 together with
				// 7.
				if ( 120f < Mathf.Abs(dix - plx) && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	cpf[18] = true;	// ダッシュ攻撃
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 87f ) {
					cpf[15] = true;	// しゃがみ弱
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[16] = true;	// しゃがみ中
				}
				// Index 40 here checks only an x gap over 192 and pljump being false, with no z or
				// y limit. The clearing loops further down stop at index 38, so once raised it
				// stays in the result.
				if ( 192f < Mathf.Abs(dix - plx) && pljump==false ) {
					cpf[40]=true;	// スキル技ジャンプ：ガスト、ジャンプ中
				}
				break;
			case 1:
			case 12:
				// This branch widens the standing reach to 60 instead of 48, so an x gap of 55
				// still raises 1, 2 and 4.
				if ( Mathf.Abs(dix - plx) < 60f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 60f && Mathf.Abs(diz - plz) < 30f && 34.5f < diy - ply && diy - ply < 82.5f ) {
					cpf[3] = true;	// 立ち中
				}
				if ( 120f < Mathf.Abs(dix - plx) && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				// 48f * 6f is 288 and 48f * 4f is 192. Slot 10 therefore covers every x gap under
				// 288 on the level y band, overlapping the dash window that starts above 120, so a
				// gap of 150 raises both 7 and 10.
				if ( Mathf.Abs(dix - plx) < 48f * 6f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[10] = true;	// ワザB
				}
				// The y window 34.5..106.5 only matches when the target is above ply, up to 192
				// away in x.
				if ( Mathf.Abs(dix - plx) < 48f * 4f && Mathf.Abs(diz - plz) < 30f && 34.5f < diy - ply && diy - ply < 106.5f ) {
					cpf[13] = true;	// スキル技（垂直Jで出す）：ロケットパンチ、上昇中
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 82.5f ) {
					cpf[15] = true;	// しゃがみ弱
				}
				break;
			case 2:
			case 13:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 34.5f < diy - ply && diy - ply < 82.5f ) {
					cpf[3] = true;	// 立ち中
				}
				// Here the dash starts only beyond 192, and the 48..192 window for slot 10 fills
				// the range below it. On the level band with a z gap under 15, an x gap of 100
				// raises 10 but not 7, and an x gap of 250 raises 7 only.
				if ( 192f < Mathf.Abs(dix - plx) && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				if ( 48f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 192f && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[10] = true;	// ワザB
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 82.5f ) {
					cpf[15] = true;	// しゃがみ弱
				}
				break;
			case 3:
			case 14:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 39f < diy - ply && diy - ply < 87f ) {
					cpf[3] = true;	// 立ち中
				}
				if ( 120f < Mathf.Abs(dix - plx) && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				if ( Mathf.Abs(dix - plx) < 48f * 6f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[10] = true;	// ワザB
				}
				// This negative y window matches only a target well below ply. For example, a y
				// gap of -60 with an x gap of 100 (under 192) raises 26.
				if ( Mathf.Abs(dix - plx) < 48f * 4f && Mathf.Abs(diz - plz) < 30f && -111f < diy - ply && diy - ply < -39f ) {
					cpf[26] = true;	// スキル技：ウォーブレード、しゃがみ強
				}
				if ( 192f < Mathf.Abs(dix - plx) && pljump==false ) {
					cpf[40]=true;	// スキル技ジャンプ：サイコバースト
				}
				break;
			case 4:
			case 15:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 34.5f < diy - ply && diy - ply < 82.5f ) {
					cpf[3] = true;	// 立ち中
				}
				// 48f * 5f is 240. The dash has no lower x bound here, so even a target right
				// alongside raises 7.
				if ( Mathf.Abs(dix - plx) < 48f * 5f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				// Slots 13 and 24 here ignore distance entirely. They need throwok[1, cptarget], a
				// target GetDamageNum() of 0 and a GetReversalTime() of 0 or less, then
				// Random.Range(0,3) == 0. The integer overload returns 0, 1 or 2, so the chance is
				// one in three. Because && short-circuits, the random draw is only made once the
				// first three tests hold.
				if ( throwok[1, cptarget] && plpOB.plList[cptarget].GetDamageNum() == 0 &&
									plpOB.plList[cptarget].GetReversalTime() <= 0 && UnityEngine.Random.Range(0,3) == 0 ) {
					cpf[13] = true; cpf[24] = true;	// スキル技（垂直Jで出す）：ダイナマイトしっぽ、攻撃中（ため攻撃）
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 82.5f ) {
					cpf[15] = true;	// しゃがみ弱
				}
				break;
			case 5:
			case 16:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					// Slot 2 is split off with a wider reach of 60, so an x gap of 55 raises 2 but
					// not 1 or 4.
					cpf[1] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 60f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[2] = true;	// 立ち弱2
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 30f < diy - ply && diy - ply < 78f ) {
					cpf[3] = true;	// 立ち中
				}
				// The dash window runs from just over 48 to just under 288, so a target closer
				// than 48 never gets slot 7 in this branch.
				if ( 48f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 6f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				// 48f * 3f is 144. The target must be 30 to 102 above ply for slot 13.
				if ( Mathf.Abs(dix - plx) < 48f * 3f && Mathf.Abs(diz - plz) < 30f && 30f < diy - ply && diy - ply < 102f ) {
					cpf[13] = true;	// スキル技（垂直Jで出す）：ワザB上
				}
				// This mirrors the window for 13 below ply: -102..-30 with an x gap under 48.
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -102f < diy - ply && diy - ply < -30f ) {
					cpf[26] = true;	// スキル技：ワザBしゃがみ
				}
				break;
			case 6:
			case 17:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 30f < diy - ply && diy - ply < 78f ) {
					cpf[3] = true;	// 立ち中
				}
				// The dash reaches up to 288 with no lower bound, and it raises 18 together with
				// 7.
				if ( Mathf.Abs(dix - plx) < 48f * 6f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {	// ダッシュ攻撃
					cpf[7] = true;	cpf[18] = true;
				}
				// 48f * 2.5f is 120, so slot 10 covers x gaps from 48 to 120 with a z gap under
				// 18.
				if ( 48f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 2.5f && Mathf.Abs(diz - plz) < 18f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[10] = true;	// ワザB
				}
				// Three adjoining x bands each pick one of 12, 13 and 14: 108..168 gives 14,
				// 168..228 gives 13, and 228..288 gives 12. For example, an x gap of 200 raises
				// only 13. Because the bounds are strict, a gap of exactly 168 or 228 raises none
				// of the three.
				if ( 48f * 4.75f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 6f && Mathf.Abs(diz - plz) < 18f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[12] = true;	// スキル技（横Jで出す）：ワザC2段目
				}
				if ( 48f * 3.5f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 4.75f && Mathf.Abs(diz - plz) < 18f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[13] = true;	// スキル技（横Jで出す）：ワザC1段目
				}
				if ( 48f * 2.25f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 3.5f && Mathf.Abs(diz - plz) < 18f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[14] = true;	// スキル技（垂直Jで出す）：ワザC上昇
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 78f ) {
					cpf[15] = true;	// しゃがみ弱
				}
				break;
			case 7:
			case 18:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 30f < diy - ply && diy - ply < 78f ) {
					cpf[3] = true;	// 立ち中
				}
				// The dash here takes a tall y window (-24..78) but reaches only 192 in x.
				if ( Mathf.Abs(dix - plx) < 48f * 4f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 78f ) {	// ダッシュ攻撃
					cpf[7] = true;
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[13] = true;	// スキル技（垂直Jで出す）：ワザB上昇
				}

				// 48f * 1.5f is 72. An x gap between 48 and 72 raises 16 and 27 together.
				if ( 48f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 1.5f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[16] = true;	cpf[27] = true;	// 中、中溜め（中）
				}
				break;
			case 8:
			case 19:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				// This branch uses 48..96 above ply for slot 3, and slot 15 below reuses that
				// exact window, so both rise together.
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 48f < diy - ply && diy - ply < 96f ) {
					cpf[3] = true;	// 立ち中
				}
				// The dash has only a lower bound of 48, so any farther level target within a z
				// gap of 15 raises 7.
				if ( 48f < Mathf.Abs(dix - plx) && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				// Slot 10 covers x gaps from 120 to 192, which lies inside the dash range above.
				if ( 48f * 2.5f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 4f && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[10] = true;	// ワザB
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[13] = true;	// スキル技（垂直Jで出す）：ワザB上昇
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 48f < diy - ply && diy - ply < 96f ) {
					cpf[15] = true;	// しゃがみ弱
				}
				break;
			case 9:
			case 20:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 39f < diy - ply && diy - ply < 87f ) {
					cpf[3] = true;	// 立ち中
				}
				if ( 120f < Mathf.Abs(dix - plx) && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				// Slot 10 needs an x gap beyond 240. Since the dash starts at 120, a gap of 250
				// raises both 7 and 10, while a gap of 150 raises 7 only.
				if ( 48f * 5f < Mathf.Abs(dix - plx) && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[10] = true;	// ネゴ攻撃
				}
				break;
			case 10:
			case 21:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 34.5f < diy - ply && diy - ply < 82.5f ) {
					cpf[3] = true;	// 立ち中
				}
				// The dash covers up to 288 in x and a y window from -24 up to 82.5.
				if ( Mathf.Abs(dix - plx) < 48f * 6f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 82.5f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				if ( Mathf.Abs(dix - plx) < 48f * 4f && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[10] = true;	// ネゴ攻撃
				}
				// Slot 15 here depends only on an x gap over 288. No z or y test applies.
				if ( 48f * 6f < Mathf.Abs(dix - plx) ) {
					cpf[15] = true;	// しゃがみ弱
				}
				// The target must be 48 to 240 away in x and 34.5 to 106.5 below ply.
				if ( 48f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 5f && Mathf.Abs(diz - plz) < 30f && -106.5f < diy - ply && diy - ply < -34.5f ) {
					cpf[26] = true;	// スキル技：ワザBしゃがみ
				}
				break;
			case 22:
				// Branch 22 uses a reach of 66. Slot 13 then needs 48 < x gap < 60, so an x gap of
				// 55 raises 1, 2, 4 and 13 together.
				if ( Mathf.Abs(dix - plx) < 66f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 66f && Mathf.Abs(diz - plz) < 30f && 34.5f < diy - ply && diy - ply < 82.5f ) {
					cpf[3] = true;	// 立ち中
				}
				if ( 48f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 60f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[13] = true;	// スキル技（垂直Jで出す）：虎竜蹴り2段目で出るらしい ※0　強しゃがみ強で代用
				}
				break;
			case 23:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 39f < diy - ply && diy - ply < 87f ) {
					cpf[3] = true;	// 立ち中
				}
				if ( 120f < Mathf.Abs(dix - plx) && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				// The z window 10..51 asks for a target offset sideways, combined with an x gap
				// over 120. A z gap of 20 raises 10 but not 7, because 7 needs a z gap under 15.
				if ( 120f < Mathf.Abs(dix - plx) && 10f < Mathf.Abs(diz - plz) && Mathf.Abs(diz - plz) < 51f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[10] = true;	// スキル技（横入力メインJで出す）：ローリングソバット2〜
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 87f ) {
					cpf[15] = true;	// しゃがみ弱
				}
				break;
			case 24:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 39f < diy - ply && diy - ply < 87f ) {
					cpf[3] = true;	// 立ち中
				}
				if ( 120f < Mathf.Abs(dix - plx) && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {	// ダッシュ攻撃
					cpf[7] = true;
				}
				// 48f*0.75f is 36, so slot 10 matches only the narrow x band from 36 to 48.
				if ( 48f*0.75f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f*1f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[10] = true;	// スキル技（横入力メインJで出す）：水圧砲
				}
				// Slot 13 takes the next band out, from 48 to 72, so an x gap of exactly 48 raises
				// neither 10 nor 13.
				if ( 48f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f*1.5f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f  ) {	// スキル技（垂直Jで出す）：クリスタルフリーザー
					cpf[13] = true;
				}
				// 48f * 4f is 192. As in the other branches, index 40 needs only the x gap and
				// pljump being false.
				if ( 48f * 4f < Mathf.Abs(dix - plx) && pljump==false ) {
					cpf[40]=true;	// スキル技ジャンプ
				}
				break;
			case 25:
				// Slots 1 and 2 reach 60, while slot 4 at the next test reaches only 48. An x gap
				// of 55 therefore raises 1 and 2 without 4.
				if ( Mathf.Abs(dix - plx) < 60f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	// 立ち弱1、弱2
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[4] = true;	// 立ち強
				}
				if ( Mathf.Abs(dix - plx) < 60f && Mathf.Abs(diz - plz) < 30f && 34.5f < diy - ply && diy - ply < 82.5f ) {	// 立ち中
					cpf[3] = true;
				}
				if ( 48f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 6f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// スキル技（横J1段のみ出す技、横J1段だけ出してキャンセルしてみる）：竜巻、サイドキック
				}
				// The x band runs from 24 to 72, and the z limit 48f*0.75f is 36.
				if ( 48f*0.5f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 1.5f && Mathf.Abs(diz - plz) < 48f*0.75f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[10] = true;	// スキル技（横入力メインJで出す）：スピンキック１段目、エアロスピン
				}
				if ( Mathf.Abs(dix - plx) < 60f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[16] = true;	// しゃがみ中
				}
				break;
			case 26:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 30f < diy - ply && diy - ply < 78f ) {
					cpf[3] = true;	// 立ち中
				}
				if ( Mathf.Abs(dix - plx) < 48f * 5f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				if ( Mathf.Abs(dix - plx) < 48f * 4f && Mathf.Abs(diz - plz) < 30f && 30f < diy - ply && diy - ply < 102f ) {
					cpf[13] = true;	// スキル技（垂直Jで出す）：プラズマブレイド
				}
				if ( Mathf.Abs(dix - plx) < 48f * 4f && Mathf.Abs(diz - plz) < 30f && -102f < diy - ply && diy - ply < -30f ) {
					cpf[26] = true;	// スキル技：ブレイズスピン
				}
				break;
			case 27:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 34.5f < diy - ply && diy - ply < 82.5f ) {
					cpf[3] = true;	// 立ち中
				}
				if ( 120f < Mathf.Abs(dix - plx) && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[13] = true;	// スキル技（垂直Jで出す）：抜け右
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[16] = true;	// しゃがみ中
				}
				break;
			case 28:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 34.5f < diy - ply && diy - ply < 82.5f ) {
					cpf[3] = true;	// 立ち中
				}
				// Slot 10 needs an x gap over 120 plus a one-in-eight roll from Random.Range(0,8),
				// with no z or y test. The roll is made only when the distance test passes.
				if ( 120f < Mathf.Abs(dix - plx) && UnityEngine.Random.Range(0,8) == 0 ) {
					cpf[10] = true;	// ネゴ攻撃

				}
				// The same 108/168/228/288 bands used for 12, 13 and 14 elsewhere, but with a z
				// gap under 30 and no y test at all.
				if ( 48f * 4.75f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 6f && Mathf.Abs(diz - plz) < 30f ) {	// スキル技（横Jで出す）：飽和攻撃2段目
					cpf[12] = true;
				}
				if ( 48f * 3.5f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 4.75f && Mathf.Abs(diz - plz) < 30f ) {	// スキル技（横Jで出す）：飽和攻撃1段目
					cpf[13] = true;
				}
				if ( 48f * 2.25f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 3.5f && Mathf.Abs(diz - plz) < 30f ) {	// スキル技（横Jで出す）：飽和攻撃上昇
					cpf[14] = true;
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 82.5f ) {
					cpf[15] = true;	// しゃがみ弱
				}
				break;
			case 29:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					// Slot 2 is split off below with a reach of 60, so here only 1 and 4 use the
					// 48 reach.
					cpf[1] = true;	cpf[4] = true;	// 立ち弱、強
				}
				if ( Mathf.Abs(dix - plx) < 60f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[2] = true;	// 立ち弱
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 39f < diy - ply && diy - ply < 87f ) {
					cpf[3] = true;	// 立ち中
				}
				// 48f * 4.5f is 216, so the dash covers x gaps from 120 to 216.
				if ( 120f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 4.5f && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				// Slot 10 covers x gaps from 48 to 120 and accepts targets from just below ply up
				// to 87 above it.
				if ( 48f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 2.5f && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 87f ) {	// スキル技（横入力なし垂直Jで出す）：ワザB2段目
					cpf[10] = true;
				}
				break;
			case 30:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 34.5f < diy - ply && diy - ply < 82.5f ) {
					cpf[3] = true;	// 立ち中
				}
				// The x band is 24 to 72 with a z gap under 36. Slot 16 at the next test uses the
				// same x band but allows a z gap up to 30.
				if ( 48f * 0.5f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 1.5f && Mathf.Abs(diz - plz) < 48f*0.75f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// スキル技（横入力メインJで出す）：ワザB2段目
				}
				if ( 48f * 0.5f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 1.5f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[16] = true;	// しゃがみ中
				}
				// 48f * 4f is 192, the same threshold the 0/11 branch writes as 192f.
				if ( 48f * 4f < Mathf.Abs(dix - plx) && pljump==false ) {
					cpf[40]=true;	// スキル技ジャンプ：真昇竜拳
				}
				break;
			case 31:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 43.5f < diy - ply && diy - ply < 91.5f ) {
					cpf[3] = true;	// 立ち中
				}
				// The dash is capped at 240 here, so very distant targets get no slot 7 in this
				// branch.
				if ( 120f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 5f && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				if ( 48f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 1.5f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {	// スキル技（横入力なし垂直Jで出す）：烈器衝波動波動2段目
					cpf[10] = true;
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 91.5f ) {
					cpf[15] = true;	// しゃがみ弱
				}
				break;
			case 32:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 43.5f < diy - ply && diy - ply < 91.5f ) {
					cpf[3] = true;	// 立ち中
				}
				if ( 120f < Mathf.Abs(dix - plx) && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				// A target 43.5 to 115.5 below ply and under 192 away in x raises 26.
				if ( Mathf.Abs(dix - plx) < 48f * 4f && Mathf.Abs(diz - plz) < 30f && -115.5f < diy - ply && diy - ply < -43.5f ) {		// しゃがみ強：スキル技（しゃがみ強でキャンセル出すスキル技の場合、しゃがみ強で溜める ← ため攻撃にしたので、しゃがみ強を消しました、運気爆弾もです）：狩牙下段
					cpf[26] = true;
				}
				// Slot 16 uses the 24..72 x band on the level y band.
				if ( 48f * 0.5f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 1.5f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {	// しゃがみ中：スキル技（しゃがみ攻撃でキャンセル出すスキル技の場合、しゃがみ弱中で溜める ← ため攻撃にしたので、しゃがみ弱中を消しました）：狩牙横入力
					cpf[16] = true;
				}
				if ( 48f * 4f < Mathf.Abs(dix - plx) && pljump==false ) {
					cpf[40]=true;	// スキル技ジャンプ：電光石火キック
				}
				break;
			case 33:
				// A reach of 80 with a z gap under 15 raises 1 through 4 together, including slot
				// 3. Other branches give slot 3 a raised y window; this one does not.
				if ( Mathf.Abs(dix - plx) < 80f && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[3] = true;	cpf[4] = true;	// 立ち弱1、弱2、中、強
				}
				if ( 48f * 5f < Mathf.Abs(dix - plx) && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				// Slot 10 needs a y gap above 24 with no upper limit, and an x gap over 96.
				if ( 48f * 2f < Mathf.Abs(dix - plx) && Mathf.Abs(diz - plz) < 15f && 24f < diy - ply ) {
					cpf[10] = true;	// ネゴ攻撃
				}
				// As in branch 23, the z window 10..51 needs a sideways offset; here the x gap
				// must also be over 96.
				if ( 48f * 2f < Mathf.Abs(dix - plx) && 10f < Mathf.Abs(diz - plz) && Mathf.Abs(diz - plz) < 51f && -24f < diy - ply && diy - ply < 24f ) { //スキル技（横入力メインJで出す）：超電磁双型スピン
					cpf[13] = true;
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 82.5f ) {
					cpf[15] = true;	// しゃがみ弱
				}
				break;
			case 34:
				// 48f * 1.5f is 72, giving this branch a longer standing reach than the usual 48.
				if ( Mathf.Abs(dix - plx) < 48f * 1.5f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f * 1.5f && Mathf.Abs(diz - plz) < 30f && 52.5f < diy - ply && diy - ply < 100.5f ) {
					cpf[3] = true;	// 立ち中
				}
				if ( 48f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 3f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				if ( 48f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 3.5f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[10] = true;	// ネゴ攻撃
				}
				// Slot 15 needs an x gap of 192 to 288 and then a one-in-two roll from
				// Random.Range(0,2). The roll only runs once the distance tests pass.
				if ( 48f * 4f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 6f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 100.5f && UnityEngine.Random.Range(0,2) == 0 ) {
					cpf[15] = true;	// しゃがみ弱
				}
				break;
			case 35:
				// Slots 1 and 2 reach 72, while slot 4 at the next test reaches 60 (48f * 1.25f).
				if ( Mathf.Abs(dix - plx) < 48f * 1.5f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	// 立ち弱、弱1、弱2
				}
				if ( Mathf.Abs(dix - plx) < 48f * 1.25f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[4] = true;	// 立ち強
				}
				if ( Mathf.Abs(dix - plx) < 48f * 1.5f && Mathf.Abs(diz - plz) < 30f && 43.5f < diy - ply && diy - ply < 91.5f ) {
					cpf[3] = true;	// 立ち中
				}
				if ( 48f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 6f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				// The x band is 24 to 96 with a z gap under 36.
				if ( 48f * 0.5f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 2f && Mathf.Abs(diz - plz) < 48f*0.75f && -24f < diy - ply && diy - ply < 24f  ) {	// スキル技（横入力メインJで出す）：急降下突き刺し3段目
					cpf[10] = true;
				}
				// The target must be 48 to 240 away in x and 43.5 to 115.5 below ply.
				if ( 48f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 5f && Mathf.Abs(diz - plz) < 30f && -115.5f < diy - ply && diy - ply < -43.5f ) {
					cpf[26] = true;	// スキル技：つばめ落とし
				}
				break;
			case 36:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 34.5f < diy - ply && diy - ply < 82.5f ) {
					cpf[3] = true;	// 立ち中
				}
				// Slot 10 needs an x gap over 120 and a z gap under 30, with no y test.
				if ( 120f < Mathf.Abs(dix - plx) && Mathf.Abs(diz - plz) < 30f ) {
					cpf[10] = true;	// ネゴオ攻撃
				}
				if ( throwok[1, cptarget] && plpOB.plList[cptarget].GetDamageNum() == 0 &&
									plpOB.plList[cptarget].GetReversalTime() <= 0 && UnityEngine.Random.Range(0,3) == 0 ) {
					// Unlike branch 50, this gate raises 24 together with 13.
					cpf[13] = true; cpf[24] = true;	// スキル技（垂直Jで出す）：次元の狭間、攻撃中（ため攻撃）
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 82.5f ) {
					cpf[15] = true;	// しゃがみ弱
				}
				break;
			case 37:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 43.5f < diy - ply && diy - ply < 91.5f ) {
					cpf[3] = true;	// 立ち中
				}
				if ( 120f < Mathf.Abs(dix - plx) && Mathf.Abs(diz - plz) < 30f ) {
					cpf[10] = true;	// ネゴオ攻撃
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					// Slots 13 and 16 here share an identical condition, so they are always raised
					// together.
					cpf[13] = true;	// スキル技（垂直Jで出す）：力の渦、攻撃中（ため攻撃）
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[16] = true;	// しゃがみ中
				}
				break;
			case 38:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 30f < diy - ply && diy - ply < 78f ) {
					cpf[3] = true;	// 立ち中
				}
				if ( 120f < Mathf.Abs(dix - plx) && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				if ( 48f * 4.75f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 6f && Mathf.Abs(diz - plz) < 18f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[12] = true;	// スキル技（横Jで出す）の場合、1発当たったら2発目が出ないことがあるので、2段目から出してみる。：生体反応砲2段目から
				}
				if ( 48f * 3.5f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 4.75f && Mathf.Abs(diz - plz) < 18f && -24f < diy - ply && diy - ply < 24f ) {	// スキル技（横Jで出す）：生体反応砲1段目から
					cpf[13] = true;
				}
				if ( 48f * 2.25f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 3.5f && Mathf.Abs(diz - plz) < 18f && -24f < diy - ply && diy - ply < 24f ) {	// スキル技（垂直Jで出す）：生体反応砲上昇
					cpf[14] = true;
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 78f ) {
					cpf[15] = true;	// しゃがみ弱
				}
				break;
			case 39:
				if ( Mathf.Abs(dix - plx) < 48f * 1.5f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f * 1.5f && Mathf.Abs(diz - plz) < 30f && 34.5f < diy - ply && diy - ply < 82.5f ) {
					cpf[3] = true;	// 立ち中
				}
				// Dash reach is 192 with no lower bound.
				if ( Mathf.Abs(dix - plx) < 48f * 4f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				// Slot 10 needs the target 34.5 to 82.5 above ply within 120 in x.
				if ( Mathf.Abs(dix - plx) < 48f * 2.5f && Mathf.Abs(diz - plz) < 30f && 34.5f < diy - ply && diy - ply < 82.5f ) {
					cpf[10] = true;	// ネゴオ攻撃
				}
				if ( Mathf.Abs(dix - plx) < 48f * 1.5f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[13] = true;	// スキル技（垂直Jで出す）：竜神の怒り上段
				}
				if ( Mathf.Abs(dix - plx) < 48f * 1.5f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 82.5f ) {
					cpf[15] = true;	// しゃがみ弱
				}
				// Slot 26 asks for a target 34.5 to 106.5 below ply and within 48 in x.
				if ( Mathf.Abs(dix - plx) < 48f  && Mathf.Abs(diz - plz) < 30f && -106.5f < diy - ply && diy - ply < -34.5f ) {
					cpf[26] = true;	// スキル技：竜神の怒り下段
				}
				break;
			case 40:
				// 48f * 1.25f is 60.
				if ( Mathf.Abs(dix - plx) < 48f * 1.25f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f * 1.25f && Mathf.Abs(diz - plz) < 30f && 34.5f < diy - ply && diy - ply < 82.5f ) {
					cpf[3] = true;	// 立ち中
				}
				if ( Mathf.Abs(dix - plx) < 48f * 6f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				// Slot 10 covers x gaps from 120 to 192 with a z gap under 15.
				if ( 48f * 2.5f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 4f && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[10] = true;	// ネゴオ攻撃
				}
				if ( Mathf.Abs(dix - plx) < 48f * 1.5f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 82.5f ) {
					cpf[15] = true;	// しゃがみ弱
				}
				if ( Mathf.Abs(dix - plx) < 48f * 1.5f && Mathf.Abs(diz - plz) < 30f && -106.5f < diy - ply && diy - ply < -34.5f ) {
					cpf[26] = true;	// スキル技：もみじ負闘
				}
				break;
			case 41:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 43.5f < diy - ply && diy - ply < 91.5f ) {
					cpf[3] = true;	// 立ち中
				}
				// 48f * 7.5f is 360, the longest dash reach in this method.
				if ( Mathf.Abs(dix - plx) < 48f * 7.5f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				// Slot 10 covers x gaps from 48 to 168.
				if ( 48f < Mathf.Abs(dix - plx) &&  Mathf.Abs(dix - plx) < 48f * 3.5f && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {	// スキル技（横入力なし垂直J）：撥ね上げ胴蹴り2段目以上
					cpf[10] = true;
				}
				break;
			case 42:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 39f < diy - ply && diy - ply < 87f ) {
					cpf[3] = true;	// 立ち中
				}
				if ( Mathf.Abs(dix - plx) < 48f * 6f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 82.5f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				// Slots 9, 10 and 11 test identical conditions (x gap 72 to 192, z gap under 15,
				// level y), so all three rise or none do.
				if ( 48f * 1.5f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 4f && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {	// スキル技（ネゴオマ入力で出す）：竜巻旋風脚1-3段目
					cpf[9] = true;
				}
				if ( 48f * 1.5f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 4f && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {	// スキル技（ネゴオマ入力で出す）：竜巻旋風脚1-6段目
					cpf[10] = true;
				}
				if ( 48f * 1.5f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 4f && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {	// スキル技（ネゴオマ入力で出す）：竜巻旋風脚2-6段目
					cpf[11] = true;
				}
				if ( 192f < Mathf.Abs(dix - plx) && pljump==false ) {
					cpf[40]=true;	// スキル技ジャンプ
				}
				break;
			case 43:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 39f < diy - ply && diy - ply < 87f ) {
					cpf[3] = true;	// 立ち中
				}
				if ( 120f < Mathf.Abs(dix - plx) && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				// This is the same distance-free, one-in-three throwok[1, cptarget] gate as in
				// branch 4.
				if ( throwok[1, cptarget] && plpOB.plList[cptarget].GetDamageNum() == 0 &&
									plpOB.plList[cptarget].GetReversalTime() <= 0 && UnityEngine.Random.Range(0,3) == 0 ) {
					cpf[13] = true; cpf[24] = true;	// スキル技（垂直Jで出す）：黎明、攻撃中（ため攻撃）
				}
				if ( 192f < Mathf.Abs(dix - plx) && pljump==false ) {
					cpf[40]=true;	// スキル技ジャンプ：イクシオンキック
				}
				break;
			case 44:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 48f < diy - ply && diy - ply < 96f ) {
					cpf[3] = true;	// 立ち中
				}
				// Slot 18 rises with 7, as in branches 0/11, 6/17 and 54.
				if ( 120f < Mathf.Abs(dix - plx) && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true; cpf[18] =true; // ダッシュ攻撃
				}
				// Slot 10 covers any x gap under 288 on the level band.
				if ( Mathf.Abs(dix - plx) < 48f * 6f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[10] = true;	// ネゴ攻撃
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 96f ) {
					cpf[15] = true;	// しゃがみ弱
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[16] = true;	// しゃがみ中
				}
				break;
			case 45:
				if ( Mathf.Abs(dix - plx) < 60f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 60f && Mathf.Abs(diz - plz) < 30f && 43.5f < diy - ply && diy - ply < 91.5f ) {
					cpf[3] = true;	// 立ち中
				}
				// The dash here starts at 24 and ends at 168 (48f * 3.5f).
				if ( 24f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 3.5f && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				// The same banded scheme for 12, 13 and 14 as branch 6/17: 228..288, 168..228 and
				// 108..168, each with a z gap under 18.
				if ( 48f * 4.75f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 6f && Mathf.Abs(diz - plz) < 18f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[12] = true;	// スキル技（横Jで出す）の場合、1発当たったら2発目が出ないことがあるので、2段目から出してみる。：挑発2段目から
				}
				if ( 48f * 3.5f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 4.75f && Mathf.Abs(diz - plz) < 18f && -24f < diy - ply && diy - ply < 24f ) {	// スキル技（横Jで出す）：挑発1段目から
					cpf[13] = true;
				}
				if ( 48f * 2.25f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 3.5f && Mathf.Abs(diz - plz) < 18f && -24f < diy - ply && diy - ply < 24f) {	// スキル技（垂直Jで出す）：挑発上昇
					cpf[14] = true;
				}
				break;
			case 46:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 43.5f < diy - ply && diy - ply < 91.5f ) {
					cpf[3] = true;	// 立ち中
				}
				if ( 120f < Mathf.Abs(dix - plx) && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				if ( 48f * 5f < Mathf.Abs(dix - plx) && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[10] = true;	// ネゴ攻撃
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 91.5f ) {
					cpf[15] = true;	// しゃがみ弱
				}
				if ( 48f * 4f < Mathf.Abs(dix - plx) && pljump==false ) {
					cpf[40]=true;	// スキル技ジャンプ
				}
				break;
			case 47:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 34.5f < diy - ply && diy - ply < 82.5f ) {
					cpf[3] = true;	// 立ち中
				}
				if ( 48f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 3.5f && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 82.5f ) {
					cpf[15] = true;	// しゃがみ弱
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -106.5f < diy - ply && diy - ply < -34.5f ) {
					cpf[26] = true;	// スキル技：玉強強
				}
				break;
			case 48:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 34.5f < diy - ply && diy - ply < 82.5f ) {
					cpf[3] = true;	// 立ち中
				}
				// The dash covers x gaps from 48 to 288.
				if ( 48f * 1f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 6f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				// An x gap of 48 to 144 with a z gap under 18 raises 10 and 21 together.
				if ( 48f * 1f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 3f && Mathf.Abs(diz - plz) < 18f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[10] = true;	cpf[21] = true;	// ネゴ攻撃、キャンセル攻撃
				}
				// Slot 26 checks only an x gap over 72 and a z gap under 21, with no y limit.
				if ( 48f * 1.5f < Mathf.Abs(dix - plx) && Mathf.Abs(diz - plz) < 21f ) {
					cpf[26] = true;	// スキル技：玉ダッガー
				}
				// Slot 16 needs an x gap of 24 to 72, a z gap under 15, and a target from just
				// below ply up to 82.5 above.
				if ( 48f * 0.5f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 1.5f && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 82.5f ) {
					cpf[16] = true;	// しゃがみ中
				}
				break;
			case 49:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[4] = true;	// 立ち弱1、強
				}
				// Slot 2 reaches 72, beyond the 48 used for 1 and 4.
				if ( Mathf.Abs(dix - plx) < 72f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[2] = true;	// 立ち弱2
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 34.5f < diy - ply && diy - ply < 82.5f ) {
					cpf[3] = true;	// 立ち中
				}
				if ( 120f < Mathf.Abs(dix - plx) && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 82.5f ) {
					cpf[15] = true;	// しゃがみ弱
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -106.5f < diy - ply && diy - ply < -34.5f ) {
					cpf[26] = true;	// スキル技：コチャバス
				}
				break;
			case 50:
				if ( Mathf.Abs(dix - plx) < 48f * 1.5f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f * 1.5f && Mathf.Abs(diz - plz) < 30f && 39f < diy - ply && diy - ply < 87f ) {
					cpf[3] = true;	// 立ち中
				}
				if ( Mathf.Abs(dix - plx) < 48f * 6f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				// Same gate as branch 4, but only 13 is raised here, not 24.
				if ( throwok[1, cptarget] && plpOB.plList[cptarget].GetDamageNum() == 0 &&
									plpOB.plList[cptarget].GetReversalTime() <= 0 && UnityEngine.Random.Range(0,3) == 0 ) {
					cpf[13] = true;	// スキル技（垂直Jで出す）：封じの逆鱗、攻撃中（ため攻撃）
				}
				if ( Mathf.Abs(dix - plx) < 48f * 1.5f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[16] = true;	// しゃがみ中
				}
				break;
			case 51:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 52.5f < diy - ply && diy - ply < 100.5f ) {
					cpf[3] = true;	// 立ち中
				}
				// The dash covers x gaps from 48 to 192.
				if ( 48f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 4f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				// Slot 13 needs the target 52.5 to 100.5 above ply and within 120 in x.
				if ( Mathf.Abs(dix - plx) < 48f * 2.5f && Mathf.Abs(diz - plz) < 30f && 52.5f < diy - ply && diy - ply < 100.5f ) {
					cpf[13] = true;	// スキル技（垂直Jで出す）：骨肉
				}
				// The y window runs from -24 to 100.5, spanning both the level band and the raised
				// band used for 3.
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 100.5f ) {	// スキル技（疑似近距離でキャンセル出す技の場合、ネゴオ攻撃で出す）：弾指
					cpf[15] = true;
				}
				break;
			case 52:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 39f < diy - ply && diy - ply < 87f ) {
					cpf[3] = true;	// 立ち中
				}
				// The dash covers x gaps from 48 to 144.
				if ( 48f * 1f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 3f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				// An x gap beyond 240 raises 10 and 21 together.
				if ( 48f * 5f < Mathf.Abs(dix - plx) && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[10] = true;	cpf[21] = true;	// 遠距離ネゴオ攻撃で出す技:スキル技（疑似近距離でキャンセル出す技の場合、ネゴオ攻撃で出す）：ブレイズアンドアローズ
				}
				// Slot 15 reaches 144 in x, much farther than the 48 most branches use.
				if ( Mathf.Abs(dix - plx) < 48f * 3f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 87f ) {
					cpf[15] = true;	// しゃがみ弱
				}
				if ( Mathf.Abs(dix - plx) < 48f * 4f && Mathf.Abs(diz - plz) < 30f && -111f < diy - ply && diy - ply < -39f ) {
					cpf[26] = true;	// スキル技：デッドオアアライブ
				}
				break;
			case 53:
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && 48f < diy - ply && diy - ply < 96f ) {
					cpf[3] = true;	// 立ち中
				}
				// The dash covers x gaps from 120 to 240, while slot 10 at the next test has no
				// upper limit, so a gap of 300 raises 10 only.
				if ( 120f < Mathf.Abs(dix - plx) && Mathf.Abs(dix - plx) < 48f * 5f && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true;	// ダッシュ攻撃
				}
				if ( 120f < Mathf.Abs(dix - plx) && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[10] = true;	// ネゴ攻撃
				}
				// Slot 13 needs a z gap over 15, and slot 10 above needs a z gap under 15. At x
				// gaps over 120, the z gap therefore chooses between them, and a z gap of exactly
				// 15 raises neither.
				if ( 120f < Mathf.Abs(dix - plx) && 15f < Mathf.Abs(diz - plz) && -24f < diy - ply && diy - ply < 24f ) {
					cpf[13] = true;	// スキル技（垂直Jで出す）：エンドレスハルマゲット上段
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {	// スキル技（垂直Jで出す）：エンドレスハルマゲット下段
					cpf[16] = true;
				}
				break;
			case 54:
				// 48f * 1.25f is 60 for the standing attacks.
				if ( Mathf.Abs(dix - plx) < 48f * 1.25f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[1] = true;	cpf[2] = true;	cpf[4] = true;	// 立ち弱1、弱2、強
				}
				if ( Mathf.Abs(dix - plx) < 48f * 1.25f && Mathf.Abs(diz - plz) < 30f && 34.5f < diy - ply && diy - ply < 82.5f ) {
					cpf[3] = true;	// 立ち中
				}
				if ( 120f < Mathf.Abs(dix - plx) && Mathf.Abs(diz - plz) < 15f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[7] = true; cpf[18] = true;	// ダッシュ攻撃
				}
				// Slot 10 covers any x gap under 192 on the level band.
				if ( Mathf.Abs(dix - plx) < 48f * 4f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[10] = true;	// ネゴ攻撃
				}
				if ( Mathf.Abs(dix - plx) < 48f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 82.5f ) {
					cpf[15] = true;	// しゃがみ弱
				}
				// Slot 16 shares the 60 reach and level band of the standing attacks at the top of
				// this branch.
				if ( Mathf.Abs(dix - plx) < 48f * 1.25f && Mathf.Abs(diz - plz) < 30f && -24f < diy - ply && diy - ply < 24f ) {
					cpf[16] = true;	// しゃがみ中
				}
				break;
		}
		// 投げ
		if ( throwok[0, cptarget] && plpOB.plList[cptarget].GetDamageNum() == 0 &&
									plpOB.plList[cptarget].GetReversalTime() <= 0 ) {
			// This test runs after the switch, so every id, including unmatched ones, can get slot
			// 5. The plattackn step just below clears indices 1 to 5, which takes slot 5 back out.
			cpf[5] = true;	// 投げ
		}
		// 全体
		if ( plattackn != 0 ) {		// 攻撃中
			// A nonzero plattackn clears indices 1 through 5, including the throw flag just set.
			// Indices 6 and up are left for the later filters.
			for ( int i=1; i<6; i++ ) { cpf[i] = false; }	// 攻撃
		}
		if ( plskillb > 0 ) {
			// A positive plskillb clears 6 through 38. Index 0, index 39 and index 40 are outside
			// this range and survive.
			for ( int i=6; i<39; i++ ) { cpf[i] = false; }	// 攻撃
		}
		// 技チェック
		for ( int i=1; i<39; i++ ) {
			// For each index 1 to 38, the flag is cleared when pfatlength for plid at that index
			// is zero or less, or when pfatcost exceeds plskill[plid]. For example, a cost of 3
			// against a plskill of 2 clears it, while a cost equal to plskill keeps it. Indices 0,
			// 39 and 40 are not checked.
			if ( Game_PlayerBorn.pfatlength[ plid, i] <= 0 || Game_PlayerBorn.pfatcost[plid, i] > Game_PlayerBorn.plskill[plid] ) {
				cpf[i] = false;
			}
		}
		// たまにやみ
		if ( 192f < Mathf.Abs(dix - plx) && Game_PlayerBorn.plskill[plid] < Game_PlayerBorn.pfskillm[plid] && pljump==false && plattackn == 0 ) {
			// Slot 39 is set after every filter, so no cost or state check removes it. It needs an
			// x gap over 192, plskill[plid] below pfskillm[plid], pljump false and plattackn 0.
			// For example, plskill 40 against pfskillm 100 with an x gap of 250 raises it.
			cpf[39]=true;	// 闇
		}
		// The array is created fresh at the top of each call.
		return cpf;
	}// コンピューター(CP)の攻撃選択

}
