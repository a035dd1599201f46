/*
 * Turns one player's buffered commands and held buttons into state changes for a single update:
 * command special moves, normal attacks and throws, jumps, charge, guard, backstep, dash and
 * walking. PlayerPl reads the per-player counters cmd_hojoc and btn_hojoc, live button state from
 * Game_GetButton.btn indexed through Game_PlayerBorn.plctrl[plid], and the per-character tables in
 * Game_PlayerBorn for move length, cost and skill meter. The sections run in a fixed order, and
 * later ones see flags that earlier ones set in the same call, so a move just started (plattackn
 * nonzero) or a charge just begun (plsrec) closes the gates below it. Movement here only writes
 * the velocities plcvx, plcvy, plcvz and the facing plhoko; the position itself is not changed.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Game_PlayerCtrl : MonoBehaviour {
	/// <summary>
	/// Each move start in this method follows one pattern: require a nonzero length in
	/// pfatlength[plid, n] and a cost in pfatcost[plid, n] no greater than plskill[plid], call
	/// CancelSkill, then load plattackn, its duration plattackt and its fall-guard value
	/// plattackfg, and advance plattackid. The skill meter is only compared here, never reduced.
	/// The outer gate accepts plattackn below 5, so a command move can start while a normal attack
	/// 1 to 4 is running.
	/// </summary>
	public void PlayerPl(){
		//攻撃中でない
		if( pldash == false && pldashstt <= 0	//ダッシュ中でない
			&& plairdt <= 0			//航空攻撃硬直でない
			&& plattackn < 5		//攻撃中でない？
			&& plguardstt <= 0		//ガード状態でない
			&& plsrec == false		//必殺技溜め中でない
			&& pldamagen == 0			//被弾中でない
			&& plskillb <= 0){					//奥義発動中ではない
			//地上
			if( plbstep == false
				&& plbstepstt <= 0				//バックステップ中でない
				&& pljumpstt <= 0				//ジャンプ発動中でない
				){
				//地上攻撃
				
				//十字キー
				if( cmd_hojoc[ 0 ] > 0 ){			//←下
					// On the ground, slots 0 to 2 and 3 to 5 start the same moves 6, 7 and 8. They
					// differ only in the facing written to plhoko: -1 for slots 0 to 2 and 1 for
					// slots 3 to 5.
					if( pljump == false ){			//地上
						if( Game_PlayerBorn.pfatlength[ plid, 6 ] > 0
							&& Game_PlayerBorn.pfatcost[ plid, 6 ] <= Game_PlayerBorn.plskill[ plid ] ){	//攻撃モーションがあり、SP残量がコストっ以上
							// Facing is written before CancelSkill and the move fields, so the new
							// move starts already turned toward the command's side.
							plhoko = -1;
							CancelSkill();
							plattackn = 6;
							plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
							plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
							// The id wraps at 32, for example 31 becomes 0, so it stays in the
							// range 0 to 31.
							plattackid = ( plattackid + 1 ) % 32;
						}
						// On the ground the slot is cleared even when the move is missing or the
						// meter is short. An unaffordable input is therefore dropped rather than
						// kept for later.
						cmd_hojoc[ 0 ] = 0;
					}else{
						// The air version of a ground move n is move n + 11, so ground 6 becomes
						// air 17. It fires only when the current facing already matches this
						// slot's side. Otherwise the slot is not cleared, and the command stays
						// buffered in cmd_hojoc[0] for a later call.
						if( plhoko == -1 ){	//ジャンプ中かつ←と同方向なら
							if( Game_PlayerBorn.pfatlength[ plid, 17 ] > 0
								&& Game_PlayerBorn.pfatcost[ plid, 17 ] <= Game_PlayerBorn.plskill[ plid ] ){
								CancelSkill();
								plattackn = 17;
								plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
								plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
								plattackid = ( plattackid + 1 ) % 32;
							}
							// Clearing happens only inside the facing match, so a mismatched air
							// input survives until the facing agrees or the player lands.
							cmd_hojoc[ 0 ] = 0;
						}
					}
				}
				// This uses the same pattern as slot 0, with ground move 7 and air move 18 and a
				// left facing of -1.
				if( cmd_hojoc[ 1 ] > 0 ){	//↓
					if( pljump == false ){
						if( Game_PlayerBorn.pfatlength[ plid, 7 ] > 0
							&& Game_PlayerBorn.pfatcost[ plid, 7 ] <= Game_PlayerBorn.plskill[ plid ] ){
								plhoko = -1;
							CancelSkill();	//技初動全攻撃判定無効
							plattackn = 7;
							plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
							plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
							plattackid = ( plattackid + 1 ) % 32;
						}
						cmd_hojoc[ 1 ] = 0;
					}else{
						if( plhoko == -1 ){
							if( Game_PlayerBorn.pfatlength[ plid, 18 ] > 0
								&& Game_PlayerBorn.pfatcost[ plid, 18 ] <= Game_PlayerBorn.plskill[ plid ] ){
								CancelSkill();
								plattackn = 18;
								plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
								plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
								plattackid = ( plattackid + 1 ) % 32;
							}
							cmd_hojoc[ 1 ] = 0;
						}
					}
				}
				// This uses the same pattern as slot 0, with ground move 8 and air move 19.
				if( cmd_hojoc[ 2 ] > 0 ){	//→下
					if( pljump == false ){
						if( Game_PlayerBorn.pfatlength[ plid, 8 ] > 0
							&& Game_PlayerBorn.pfatcost[ plid, 8 ] <= Game_PlayerBorn.plskill[ plid ] ){
							plhoko = -1;
							CancelSkill();
							plattackn = 8;
							plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
							plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
							plattackid = ( plattackid + 1 ) % 32;
						}
						cmd_hojoc[ 2 ] = 0;
					}else{
						if( plhoko == -1 ){
							if( Game_PlayerBorn.pfatlength[ plid, 19 ] > 0
								&& Game_PlayerBorn.pfatcost[ plid, 19 ] <= Game_PlayerBorn.plskill[ plid ] ){
								CancelSkill();
								plattackn = 19;
								plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
								plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
								plattackid = ( plattackid + 1 ) % 32;
							}
							cmd_hojoc[ 2 ] = 0;
						}
					}
				}
				// This mirrors slot 0 with facing 1. Ground move 6 and air move 17 are shared with
				// slot 0, so the two slots select one move in opposite directions.
				if( cmd_hojoc[ 3 ] > 0 ){	//←下
					if( pljump == false ){
						if( Game_PlayerBorn.pfatlength[ plid, 6 ] > 0
							&& Game_PlayerBorn.pfatcost[ plid, 6 ] <= Game_PlayerBorn.plskill[ plid ] ){
							// Writing 1 here turns the player right before the shared move 6
							// starts.
							plhoko = 1;
							CancelSkill();
							plattackn = 6;
							plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
							plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
							plattackid = ( plattackid + 1 ) % 32;
						}
						cmd_hojoc[ 3 ] = 0;
					}else{
						// Only a right-facing player can use this air version. Left-facing air
						// input for move 17 comes through slot 0.
						if( plhoko == 1 ){	//ジャンプ中かつ←と同方向なら
							if( Game_PlayerBorn.pfatlength[ plid, 17 ] > 0
								&& Game_PlayerBorn.pfatcost[ plid, 17 ] <= Game_PlayerBorn.plskill[ plid ] ){
								CancelSkill();
								plattackn = 17;
								plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
								plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
								plattackid = ( plattackid + 1 ) % 32;
							}
							cmd_hojoc[ 3 ] = 0;
						}
					}
				}
				// This mirrors slot 1: ground move 7 and air move 18 with facing 1.
				if( cmd_hojoc[ 4 ] > 0 ){	//↓
					if( pljump == false ){
						if( Game_PlayerBorn.pfatlength[ plid, 7 ] > 0
							&& Game_PlayerBorn.pfatcost[ plid, 7 ] <= Game_PlayerBorn.plskill[ plid ] ){
								plhoko = 1;
							CancelSkill();	//技初動全攻撃判定無効
							plattackn = 7;
							plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
							plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
							plattackid = ( plattackid + 1 ) % 32;
						}
						cmd_hojoc[ 4 ] = 0;
					}else{
						if( plhoko == 1 ){
							if( Game_PlayerBorn.pfatlength[ plid, 18 ] > 0
								&& Game_PlayerBorn.pfatcost[ plid, 18 ] <= Game_PlayerBorn.plskill[ plid ] ){
								CancelSkill();
								plattackn = 18;
								plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
								plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
								plattackid = ( plattackid + 1 ) % 32;
							}
							cmd_hojoc[ 4 ] = 0;
						}
					}
				}
				// This mirrors slot 2: ground move 8 and air move 19 with facing 1.
				if( cmd_hojoc[ 5 ] > 0 ){	//→下
					if( pljump == false ){
						if( Game_PlayerBorn.pfatlength[ plid, 8 ] > 0
							&& Game_PlayerBorn.pfatcost[ plid, 8 ] <= Game_PlayerBorn.plskill[ plid ] ){
							plhoko = 1;
							CancelSkill();
							plattackn = 8;
							plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
							plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
							plattackid = ( plattackid + 1 ) % 32;
						}
						cmd_hojoc[ 5 ] = 0;
					}else{
						if( plhoko == 1 ){
							if( Game_PlayerBorn.pfatlength[ plid, 19 ] > 0
								&& Game_PlayerBorn.pfatcost[ plid, 19 ] <= Game_PlayerBorn.plskill[ plid ] ){
								CancelSkill();
								plattackn = 19;
								plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
								plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
								plattackid = ( plattackid + 1 ) % 32;
							}
							cmd_hojoc[ 5 ] = 0;
						}
					}
				}
				// Slots 6 to 11 repeat the scheme for moves 9, 10 and 11. Slots 6 to 8 face -1 and
				// slots 9 to 11 face 1. Slots 6 and 9 share ground move 9 and air move 20, slots 7
				// and 10 share 10 and 21, and slots 8 and 11 share 11 and 22.
				if( cmd_hojoc[ 6 ] > 0 ){	//←^
					if( pljump == false ){
						if( Game_PlayerBorn.pfatlength[ plid, 9 ] > 0
							&& Game_PlayerBorn.pfatcost[ plid, 9 ] <= Game_PlayerBorn.plskill[ plid ] ){
							plhoko = -1;
							CancelSkill();	//技初動全攻撃判定無効
							plattackn = 9;
							plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
							plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
							plattackid = ( plattackid + 1 ) % 32;
						}
						cmd_hojoc[ 6 ] = 0;
					}else{
						if( plhoko == -1 ){
							if( Game_PlayerBorn.pfatlength[ plid, 20 ] > 0
								&& Game_PlayerBorn.pfatcost[ plid, 20 ] <= Game_PlayerBorn.plskill[ plid ] ){
								CancelSkill();
								plattackn = 20;
								plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
								plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
								plattackid = ( plattackid + 1 ) % 32;
							}
							cmd_hojoc[ 6 ] = 0;
						}
					}
				}
				if( cmd_hojoc[ 7 ] > 0 ){	//→^
					if( pljump == false ){
						if( Game_PlayerBorn.pfatlength[ plid, 10 ] > 0
							&& Game_PlayerBorn.pfatcost[ plid, 10 ] <= Game_PlayerBorn.plskill[ plid ] ){
							plhoko = -1;
							CancelSkill();	//技初動全攻撃判定無効
							plattackn = 10;
							plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
							plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
							plattackid = ( plattackid + 1 ) % 32;
						}
						cmd_hojoc[ 7 ] = 0;
					}else{
						if( plhoko == -1 ){
							if( Game_PlayerBorn.pfatlength[ plid, 21 ] > 0
								&& Game_PlayerBorn.pfatcost[ plid, 21 ] <= Game_PlayerBorn.plskill[ plid ] ){
								CancelSkill();
								plattackn = 21;
								plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
								plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
								plattackid = ( plattackid + 1 ) % 32;
							}
							cmd_hojoc[ 7 ] = 0;
						}
					}
				}
				// Slot 8 gives ground move 11 and air move 22 with facing -1, despite the side
				// marked in its trailing comment.
				if( cmd_hojoc[ 8 ] > 0 ){	//→^
					if( pljump == false ){
						if( Game_PlayerBorn.pfatlength[ plid, 11 ] > 0
							&& Game_PlayerBorn.pfatcost[ plid, 11 ] <= Game_PlayerBorn.plskill[ plid ] ){
							plhoko = -1;
							CancelSkill();	//技初動全攻撃判定無効
							plattackn = 11;
							plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
							plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
							plattackid = ( plattackid + 1 ) % 32;
						}
						cmd_hojoc[ 8 ] = 0;
					}else{
						if( plhoko == -1 ){
							if( Game_PlayerBorn.pfatlength[ plid, 22 ] > 0
								&& Game_PlayerBorn.pfatcost[ plid, 22 ] <= Game_PlayerBorn.plskill[ plid ] ){
								CancelSkill();
								plattackn = 22;
								plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
								plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
								plattackid = ( plattackid + 1 ) % 32;
							}
							cmd_hojoc[ 8 ] = 0;
						}
					}
				}
				if( cmd_hojoc[ 9 ] > 0 ){	//←^
					if( pljump == false ){
						if( Game_PlayerBorn.pfatlength[ plid, 9 ] > 0
							&& Game_PlayerBorn.pfatcost[ plid, 9 ] <= Game_PlayerBorn.plskill[ plid ] ){
							plhoko = 1;
							CancelSkill();	//技初動全攻撃判定無効
							plattackn = 9;
							plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
							plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
							plattackid = ( plattackid + 1 ) % 32;
						}
						cmd_hojoc[ 9 ] = 0;
					}else{
						if( plhoko == 1 ){
							if( Game_PlayerBorn.pfatlength[ plid, 20 ] > 0
								&& Game_PlayerBorn.pfatcost[ plid, 20 ] <= Game_PlayerBorn.plskill[ plid ] ){
								CancelSkill();
								plattackn = 20;
								plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
								plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
								plattackid = ( plattackid + 1 ) % 32;
							}
							cmd_hojoc[ 9 ] = 0;
						}
					}
				}
				if( cmd_hojoc[ 10 ] > 0 ){	//→^
					if( pljump == false ){
						if( Game_PlayerBorn.pfatlength[ plid, 10 ] > 0
							&& Game_PlayerBorn.pfatcost[ plid, 10 ] <= Game_PlayerBorn.plskill[ plid ] ){
							plhoko = 1;
							CancelSkill();	//技初動全攻撃判定無効
							plattackn = 10;
							plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
							plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
							plattackid = ( plattackid + 1 ) % 32;
						}
						cmd_hojoc[ 10 ] = 0;
					}else{
						if( plhoko == 1 ){
							if( Game_PlayerBorn.pfatlength[ plid, 21 ] > 0
								&& Game_PlayerBorn.pfatcost[ plid, 21 ] <= Game_PlayerBorn.plskill[ plid ] ){
								CancelSkill();
								plattackn = 21;
								plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
								plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
								plattackid = ( plattackid + 1 ) % 32;
							}
							cmd_hojoc[ 10 ] = 0;
						}
					}
				}
				// Slot 11 gives ground move 11 and air move 22 with facing 1.
				if( cmd_hojoc[ 11 ] > 0 ){	//→^
					if( pljump == false ){
						if( Game_PlayerBorn.pfatlength[ plid, 11 ] > 0
							&& Game_PlayerBorn.pfatcost[ plid, 11 ] <= Game_PlayerBorn.plskill[ plid ] ){
							plhoko = 1;
							CancelSkill();	//技初動全攻撃判定無効
							plattackn = 11;
							plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
							plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
							plattackid = ( plattackid + 1 ) % 32;
						}
						cmd_hojoc[ 11 ] = 0;
					}else{
						if( plhoko == 1 ){
							if( Game_PlayerBorn.pfatlength[ plid, 22 ] > 0
								&& Game_PlayerBorn.pfatcost[ plid, 22 ] <= Game_PlayerBorn.plskill[ plid ] ){
								CancelSkill();
								plattackn = 22;
								plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
								plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
								plattackid = ( plattackid + 1 ) % 32;
							}
							cmd_hojoc[ 11 ] = 0;
						}
					}
				}
				// Slots 12 to 14 have no facing condition and never touch plhoko. Their air
				// versions are 23, 24 and 25, and they are cleared in the air whether or not the
				// move starts.
				if( cmd_hojoc[ 12 ] > 0 ){	//下
					if( pljump == false ){
						if( Game_PlayerBorn.pfatlength[ plid, 12 ] > 0
							&& Game_PlayerBorn.pfatcost[ plid, 12 ] <= Game_PlayerBorn.plskill[ plid ] ){
							CancelSkill();	//技初動全攻撃判定無効
							plattackn = 12;
							plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
							plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
							plattackid = ( plattackid + 1 ) % 32;
						}
						cmd_hojoc[ 12 ] = 0;
					}else{
						// Air move 23 is the ground index 12 plus 11. It has no direction check,
						// so it fires in either facing.
						if( Game_PlayerBorn.pfatlength[ plid, 23 ] > 0
							&& Game_PlayerBorn.pfatcost[ plid, 23 ] <= Game_PlayerBorn.plskill[ plid ] ){
							CancelSkill();
							plattackn = 23;
							plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
							plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
							plattackid = ( plattackid + 1 ) % 32;
						}
						cmd_hojoc[ 12 ] = 0;
					}
				}
				if( cmd_hojoc[ 13 ] > 0 ){	//↑
					if( pljump == false ){
						if( Game_PlayerBorn.pfatlength[ plid, 13 ] > 0
							&& Game_PlayerBorn.pfatcost[ plid, 13 ] <= Game_PlayerBorn.plskill[ plid ] ){
							CancelSkill();	//技初動全攻撃判定無効
							plattackn = 13;
							plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
							plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
							plattackid = ( plattackid + 1 ) % 32;
						}
						cmd_hojoc[ 13 ] = 0;
					}else{
						if( Game_PlayerBorn.pfatlength[ plid, 24 ] > 0
							&& Game_PlayerBorn.pfatcost[ plid, 24 ] <= Game_PlayerBorn.plskill[ plid ] ){
							CancelSkill();
							plattackn = 24;
							plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
							plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
							plattackid = ( plattackid + 1 ) % 32;
						}
						cmd_hojoc[ 13 ] = 0;
					}
				}
				// Slot 14 maps to ground move 14 and air move 25 under the same direction-free
				// rule.
				if( cmd_hojoc[ 14 ] > 0 ){	//遠距離
					if( pljump == false ){
						if( Game_PlayerBorn.pfatlength[ plid, 14 ] > 0
							&& Game_PlayerBorn.pfatcost[ plid, 14 ] <= Game_PlayerBorn.plskill[ plid ] ){
							CancelSkill();	//技初動全攻撃判定無効
							plattackn = 14;
							plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
							plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
							plattackid = ( plattackid + 1 ) % 32;
						}
						cmd_hojoc[ 14 ] = 0;
					}else{
						if( Game_PlayerBorn.pfatlength[ plid, 25 ] > 0
							&& Game_PlayerBorn.pfatcost[ plid, 25 ] <= Game_PlayerBorn.plskill[ plid ] ){
							CancelSkill();
							plattackn = 25;
							plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
							plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
							plattackid = ( plattackid + 1 ) % 32;
						}
						cmd_hojoc[ 14 ] = 0;
					}
				}
			}
			// Slot 15 sits outside the grounded-stance block. It is checked even during a backstep
			// or a jump startup, as long as the outer gate passes.
			if( cmd_hojoc[ 15 ] > 0 ){	//遠距離
				if( pljump == false ){
					if( Game_PlayerBorn.pfatlength[ plid, 15 ] > 0
						&& Game_PlayerBorn.pfatcost[ plid, 15 ] <= Game_PlayerBorn.plskill[ plid ] ){
						CancelSkill();	//技初動全攻撃判定無効
						plattackn = 15;
						plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
						plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
						plattackid = ( plattackid + 1 ) % 32;
					}
					cmd_hojoc[ 15 ] = 0;
				}else{
						//地上、ジャンプ硬直中以外でズムウォルトのみ、他キャラは一定以上の高さから、かつ攻撃モーションがあり、SP残量がコストっ以上
						if(Game_PlayerBorn.plchara[ plid ] == 48){	//ズムウォルト
							// Character id 48 may use air move 26 at any height. Every other
							// character needs ply of at least 64. For example, at ply 40 another
							// character starts nothing, but the slot is still cleared below.
							if(Game_PlayerBorn.pfatlength[ plid, 26 ] > 0
								&& Game_PlayerBorn.pfatcost[ plid, 26 ] <= Game_PlayerBorn.plskill[ plid ]){
								CancelSkill();
								plattackn = 26;
								plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
								plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
								plattackid = ( plattackid + 1 ) % 32;
							}
						}else if( ply >= 64 ){	//空中
							// The move test is the same as the id 48 branch; only the height
							// condition separates the two.
							if ( Game_PlayerBorn.pfatlength[ plid, 26 ] > 0			//攻撃モーションがある
								&& Game_PlayerBorn.pfatcost[ plid, 26 ] <= Game_PlayerBorn.plskill[ plid ] ){	//SP残量がコストっ以上
								CancelSkill();
								plattackn = 26;
								plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
								plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
								plattackid = ( plattackid + 1 ) % 32;
							}
						}
						// The slot is cleared on every air path, including one where the height
						// test failed, so the input does not wait for the player to climb higher.
						cmd_hojoc[ 15 ] = 0;
				}
			}
			// Slot 16 is placed after slot 15's block, so it repeats the backstep and jump-startup
			// checks itself. Its air version is move 27.
			if( plbstep == false			//バックステップ中でない
				&& plbstepstt <= 0			//バックステップ発動中でない
				&& pljumpstt <= 0 ){		//ジャンプ発動中でない
				if( cmd_hojoc[ 16 ] > 0 ){	//12水球
					if( pljump == false ){
						if( Game_PlayerBorn.pfatlength[ plid, 16 ] > 0
							&& Game_PlayerBorn.pfatcost[ plid, 16 ] <= Game_PlayerBorn.plskill[ plid ] ){
							CancelSkill();	//技初動全攻撃判定無効
							plattackn = 16;
							plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
							plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
							plattackid = ( plattackid + 1 ) % 32;
						}
						cmd_hojoc[ 16 ] = 0;
					}else{
						// In the air slot 16 needs no facing match and is consumed either way.
						if( Game_PlayerBorn.pfatlength[ plid, 27 ] > 0
							&& Game_PlayerBorn.pfatcost[ plid, 27 ] <= Game_PlayerBorn.plskill[ plid ] ){
							CancelSkill();
							plattackn = 27;
							plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
							plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
							plattackid = ( plattackid + 1 ) % 32;
						}
						cmd_hojoc[ 16 ] = 0;
					}
				}
			}
		}
		
		// Normal attacks use a stricter gate than command moves: plattackn must be exactly 0. A
		// normal cannot cancel a running move, and a command move started earlier in this call
		// blocks it.
		if(pljump == false){ //地上
			//地上攻撃
			//地上攻撃
			//地上攻撃
			//地上攻撃
			if( pldash == false ){		//ダッシュ中でない
				// btn_hojoc[5] acts as the buffered attack press. It is cleared on each path
				// below, even when no move starts.
				if( pldashstt <= 0		//ダッシュ終了してから5フレ以上経過
					&& plbstep == false			//バックステップ中でない
					&& plbstepstt <= 0			//バックステップ発動中でない
					&& pljumpstt <= 0			//ジャンプ発動中でない
					&& plairdt <= 0				//航空攻撃硬直でない
					&& plattackn == 0		//攻撃していない
					&& plguardstt <= 0		//ガード中でない
					&& plsrec == false		//必殺技溜め中でない
					&& pldamagen == 0		//被弾中でない
					&& btn_hojoc[ 5 ] > 0				//119ボタン
				){
					// Held directions are tested in the order 0, 1, 2, 3, and the first held one
					// wins. Indices 0 and 1 give moves 3 and 4. Indices 2 and 3 try a throw first
					// and fall back to move 2. With none held, move 1 starts. The movement section
					// below uses indices 0 and 1 for plcvz, and indices 2 and 3 for plcvx and
					// facing.
					if( Game_GetButton.btn[ Game_PlayerBorn.plctrl[ plid ], 0, 0 ] ){//←有効
						if( Game_PlayerBorn.pfatlength[ plid, 3 ] > 0
							&& Game_PlayerBorn.pfatcost[ plid, 3 ] <= Game_PlayerBorn.plskill[ plid ] ){
							CancelSkill();	//技初動全攻撃判定無効
							plattackn = 3;
							plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
							plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
							plattackid = ( plattackid + 1 ) % 32;
						}
						btn_hojoc[ 5 ] = 0;
					}else if( Game_GetButton.btn[ Game_PlayerBorn.plctrl[ plid ], 0, 1 ] ){//→有効
						if( Game_PlayerBorn.pfatlength[ plid, 4 ] > 0
							&& Game_PlayerBorn.pfatcost[ plid, 4 ] <= Game_PlayerBorn.plskill[ plid ] ){
							CancelSkill();
							plattackn = 4;
							plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
							plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
							plattackid = ( plattackid + 1 ) % 32;
						}
						btn_hojoc[ 5 ] = 0;
					}else if( Game_GetButton.btn[ Game_PlayerBorn.plctrl[ plid ], 0, 2 ] ){	//←
						// Opponents are scanned from plList[0] to plList[3], using throwok[0, k]
						// as the per-target flag. The first target that passes the flag, damage,
						// reversal-time and not-jumping tests is the one thrown.
						if( throwok[ 0 , 0 ] == true && plpOB.plList[ 0 ].GetDamageNum() == 0
							&& plpOB.plList[ 0 ].GetReversalTime() <= 0
							&& plpOB.plList[ 0 ].GetJump() == false ){	//相手に攻撃を受けていない、かつ投げ解除不能値切れ、かつジャンプ中でない
							if( Game_PlayerBorn.pfatlength[ plid, 5 ] > 0
								&& Game_PlayerBorn.pfatcost[ plid, 5 ] <= Game_PlayerBorn.plskill[ plid ] ){
								// HitThrow runs on the target before this player's move fields are
								// written. It runs only when move 5 exists and is affordable.
								plpOB.plList[ 0 ].HitThrow( plid );
								CancelSkill();	//技初動全攻撃判定無効
								plattackn = 5;
								plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
								plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
								plattackid = ( plattackid + 1 ) % 32;
							}
						}else if( throwok[ 0 , 1 ] == true && plpOB.plList[ 1 ].GetDamageNum() == 0
							&& plpOB.plList[ 1 ].GetReversalTime() <= 0
							&& plpOB.plList[ 1 ].GetJump() == false ){	//相手に攻撃を受けていない、かつ投げ解除不能値切れ、かつジャンプ中でない
							if( Game_PlayerBorn.pfatlength[ plid, 5 ] > 0
								&& Game_PlayerBorn.pfatcost[ plid, 5 ] <= Game_PlayerBorn.plskill[ plid ] ){
								plpOB.plList[ 1 ].HitThrow( plid );
								CancelSkill();	//技初動全攻撃判定無効
								plattackn = 5;
								plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
								plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
								plattackid = ( plattackid + 1 ) % 32;
							}
						}else if( throwok[ 0 , 2 ] == true && plpOB.plList[ 2 ].GetDamageNum() == 0
							&& plpOB.plList[ 2 ].GetReversalTime() <= 0
							&& plpOB.plList[ 2 ].GetJump() == false ){	//相手に攻撃を受けていない、かつ投げ解除不能値切れ、かつジャンプ中でない
							if( Game_PlayerBorn.pfatlength[ plid, 5 ] > 0
								&& Game_PlayerBorn.pfatcost[ plid, 5 ] <= Game_PlayerBorn.plskill[ plid ] ){
								plpOB.plList[ 2 ].HitThrow( plid );
								CancelSkill();	//技初動全攻撃判定無効
								plattackn = 5;
								plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
								plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
								plattackid = ( plattackid + 1 ) % 32;
							}
						}else if( throwok[ 0 , 3 ] == true && plpOB.plList[ 3 ].GetDamageNum() == 0
							&& plpOB.plList[ 3 ].GetReversalTime() <= 0
							&& plpOB.plList[ 3 ].GetJump() == false ){	//相手に攻撃を受けていない、かつ投げ解除不能値切れ、かつジャンプ中でない
							if( Game_PlayerBorn.pfatlength[ plid, 5 ] > 0
								&& Game_PlayerBorn.pfatcost[ plid, 5 ] <= Game_PlayerBorn.plskill[ plid ] ){
								plpOB.plList[ 3 ].HitThrow( plid );
								CancelSkill();	//技初動全攻撃判定無効
								plattackn = 5;
								plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
								plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
								plattackid = ( plattackid + 1 ) % 32;
							}
						}else if( Game_PlayerBorn.pfatlength[ plid, 2 ] > 0
							&& Game_PlayerBorn.pfatcost[ plid, 2 ] <= Game_PlayerBorn.plskill[ plid ] ){
							// The fallback to move 2 is reached only when no target qualifies. If
							// a target qualifies but move 5 is missing or too costly, the else-if
							// chain ends and nothing starts.
							plhoko = -1;
							CancelSkill();	//技初動全攻撃判定無効
							plattackn = 2;
							plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
							plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
							plattackid = ( plattackid + 1 ) % 32;
						}
						// The attack buffer is cleared whether a throw, move 2 or nothing
						// happened.
						btn_hojoc[ 5 ] = 0;
					}else if( Game_GetButton.btn[ Game_PlayerBorn.plctrl[ plid ], 0, 3 ] ){
						if( throwok[ 0 , 0 ] == true && plpOB.plList[ 0 ].GetDamageNum() == 0
							&& plpOB.plList[ 0 ].GetReversalTime() <= 0
							&& plpOB.plList[ 0 ].GetJump() == false ){	//相手に攻撃を受けていない、かつ投げ解除不能値切れ、かつジャンプ中でない
							if( Game_PlayerBorn.pfatlength[ plid, 5 ] > 0
								&& Game_PlayerBorn.pfatcost[ plid, 5 ] <= Game_PlayerBorn.plskill[ plid ] ){
								plpOB.plList[ 0 ].HitThrow( plid );
								CancelSkill();	//技初動全攻撃判定無効
								plattackn = 5;
								plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
								plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
								plattackid = ( plattackid + 1 ) % 32;
							}
						}else if( throwok[ 0 , 1 ] == true && plpOB.plList[ 1 ].GetDamageNum() == 0
							&& plpOB.plList[ 1 ].GetReversalTime() <= 0
							&& plpOB.plList[ 1 ].GetJump() == false ){	//相手に攻撃を受けていない、かつ投げ解除不能値切れ、かつジャンプ中でない
							if( Game_PlayerBorn.pfatlength[ plid, 5 ] > 0
								&& Game_PlayerBorn.pfatcost[ plid, 5 ] <= Game_PlayerBorn.plskill[ plid ] ){
								plpOB.plList[ 1 ].HitThrow( plid );
								CancelSkill();	//技初動全攻撃判定無効
								plattackn = 5;
								plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
								plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
								plattackid = ( plattackid + 1 ) % 32;
							}
						}else if( throwok[ 0 , 2 ] == true && plpOB.plList[ 2 ].GetDamageNum() == 0
							&& plpOB.plList[ 2 ].GetReversalTime() <= 0
							&& plpOB.plList[ 2 ].GetJump() == false ){	//相手に攻撃を受けていない、かつ投げ解除不能値切れ、かつジャンプ中でない
							if( Game_PlayerBorn.pfatlength[ plid, 5 ] > 0
								&& Game_PlayerBorn.pfatcost[ plid, 5 ] <= Game_PlayerBorn.plskill[ plid ] ){
								plpOB.plList[ 2 ].HitThrow( plid );
								CancelSkill();	//技初動全攻撃判定無効
								plattackn = 5;
								plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
								plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
								plattackid = ( plattackid + 1 ) % 32;
							}
						}else if( throwok[ 0 , 3 ] == true && plpOB.plList[ 3 ].GetDamageNum() == 0
							&& plpOB.plList[ 3 ].GetReversalTime() <= 0
							&& plpOB.plList[ 3 ].GetJump() == false ){	//相手に攻撃を受けていない、かつ投げ解除不能値切れ、かつジャンプ中でない
							if( Game_PlayerBorn.pfatlength[ plid, 5 ] > 0
								&& Game_PlayerBorn.pfatcost[ plid, 5 ] <= Game_PlayerBorn.plskill[ plid ] ){
								plpOB.plList[ 3 ].HitThrow( plid );
								CancelSkill();	//技初動全攻撃判定無効
								plattackn = 5;
								plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
								plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
								plattackid = ( plattackid + 1 ) % 32;
							}
						}else if( Game_PlayerBorn.pfatlength[ plid, 2 ] > 0
							&& Game_PlayerBorn.pfatcost[ plid, 2 ] <= Game_PlayerBorn.plskill[ plid ] ){
							// Only this fallback changes facing. A throw keeps the current plhoko.
							plhoko = 1;
							CancelSkill();	//技初動全攻撃判定無効
							plattackn = 2;
							plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
							plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
							plattackid = ( plattackid + 1 ) % 32;
						}
						btn_hojoc[ 5 ] = 0;
					}else{
						// With no direction held, the neutral attack is move 1.
						if( Game_PlayerBorn.pfatlength[ plid, 1 ] > 0
							&& Game_PlayerBorn.pfatcost[ plid, 1 ] <= Game_PlayerBorn.plskill[ plid ] ){
							CancelSkill();	//技初動全攻撃判定無効
							plattackn = 1;
							plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
							plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
							plattackid = ( plattackid + 1 ) % 32;
						}
						// The buffer is consumed here as well, so holding the attack press does
						// not retrigger move 1 in the next call.
						btn_hojoc[ 5 ] = 0;
					}
				}
			}
		}else{
			//空中攻撃
			//空中攻撃
			//空中攻撃
			//空中攻撃
			if( pldash == false				//地上ダッシュ中でない
				&& pldashstt <= 0			//地上ダッシュ終了してから5フレ以上経過
				&& plbstep == false			//バックステップ中でない
				&& plbstepstt <= 0			//バックステップ発動中でない
				&& pljumpstt <= 0			//ジャンプ発動中でない
				&& plairdt <= 0				//航空攻撃硬直化でない
				&& plattackn == 0			//攻撃発動中でない
				&& plguardstt <= 0			//ガード中でない
				&& plsrec == false			//溜めガードさせる
				&& pldamagen == 0			//被弾中でない
			){
				// Air normals never change plhoko. Holding 0 or 1 gives move 2. Holding 2 gives
				// move 2 when facing -1 and move 1 otherwise. Holding 3 gives move 2 when facing 1
				// and move 1 otherwise. No direction gives move 1.
				if( btn_hojoc[ 5 ] > 0				//カケラ判定のボタン
				){
					if( Game_GetButton.btn[ Game_PlayerBorn.plctrl[ plid ], 0, 0 ] ||//←→
						Game_GetButton.btn[ Game_PlayerBorn.plctrl[ plid ], 0, 1 ] ){
						if( Game_PlayerBorn.pfatlength[ plid, 2 ] > 0
							&& Game_PlayerBorn.pfatcost[ plid, 2 ] <= Game_PlayerBorn.plskill[ plid ] ){
							CancelSkill();	//技初動全攻撃判定無効
							plattackn = 2;
							plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
							plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
							plattackid = ( plattackid + 1 ) % 32;
						}
						btn_hojoc[ 5 ] = 0;
					}else if( Game_GetButton.btn[ Game_PlayerBorn.plctrl[ plid ], 0, 2 ] ){	//←
						// Pressing toward the current facing selects the forward air attack, move
						// 2. Pressing away from it falls through to move 1.
						if( plhoko == -1 ){
							if( Game_PlayerBorn.pfatlength[ plid, 2 ] > 0
								&& Game_PlayerBorn.pfatcost[ plid, 2 ] <= Game_PlayerBorn.plskill[ plid ] ){
								CancelSkill();	//技初動全攻撃判定無効
								plattackn = 2;
								plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
								plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
								plattackid = ( plattackid + 1 ) % 32;
							}
							btn_hojoc[ 5 ] = 0;
						}else{
							if( Game_PlayerBorn.pfatlength[ plid, 1 ] > 0
								&& Game_PlayerBorn.pfatcost[ plid, 1 ] <= Game_PlayerBorn.plskill[ plid ] ){
								CancelSkill();	//技初動全攻撃判定無効
								plattackn = 1;
								plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
								plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
								plattackid = ( plattackid + 1 ) % 32;
							}
							btn_hojoc[ 5 ] = 0;
						}
					}else if( Game_GetButton.btn[ Game_PlayerBorn.plctrl[ plid ], 0, 3 ] ){	//→
						// This mirrors the left case with facing 1.
						if( plhoko == 1 ){
							if( Game_PlayerBorn.pfatlength[ plid, 2 ] > 0
								&& Game_PlayerBorn.pfatcost[ plid, 2 ] <= Game_PlayerBorn.plskill[ plid ] ){
								CancelSkill();	//技初動全攻撃判定無効
								plattackn = 2;
								plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
								plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
								plattackid = ( plattackid + 1 ) % 32;
							}
							btn_hojoc[ 5 ] = 0;
						}else{
							if( Game_PlayerBorn.pfatlength[ plid, 1 ] > 0
								&& Game_PlayerBorn.pfatcost[ plid, 1 ] <= Game_PlayerBorn.plskill[ plid ] ){
								CancelSkill();	//技初動全攻撃判定無効
								plattackn = 1;
								plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
								plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
								plattackid = ( plattackid + 1 ) % 32;
							}
							btn_hojoc[ 5 ] = 0;
						}
					}else{
						// The neutral air attack is move 1, and the press is consumed whether or
						// not it starts.
						if( Game_PlayerBorn.pfatlength[ plid, 1 ] > 0
							&& Game_PlayerBorn.pfatcost[ plid, 1 ] <= Game_PlayerBorn.plskill[ plid ] ){
							CancelSkill();	//技初動全攻撃判定無効
							plattackn = 1;
							plattackt = Game_PlayerBorn.pfatlength[ plid, plattackn ];
							plattackfg = Game_PlayerBorn.pfatfallguard[ plid, plattackn ];
							plattackid = ( plattackid + 1 ) % 32;
						}
						btn_hojoc[ 5 ] = 0;
					}
				}
				
			}
		}
		
		// On the ground a jump starts by setting pljumpstt to 4. The takeoff itself happens
		// outside this method.
		if(pljump == false){ //地上
			//ジャンプ
			//ジャンプ
			//ジャンプ
			//ジャンプ
			//ボタン
			if( pldash == false ){		//ダッシュ中でない
				if( pldashstt <= 0		//ダッシュ終了してから5フレ以上経過
					&& plbstep == false			//バックステップ中でない
					&& plbstepstt <= 0			//バックステップ発動中でない
					&& pljumpstt <= 0			//ジャンプ発動中でない
					&& plairdt <= 0				//航空攻撃硬直でない
					&& plattackn == 0		//攻撃していない
					&& plguardstt <= 0		//ガード中でない
					&& plsrec == false		//必殺技溜め中でない
					&& pldamagen == 0			//被弾中でない
				){
					// The buffered press in btn_hojoc[4] is consumed. Holding direction index 4
					// also starts a jump but clears nothing, so a held key retriggers on each call
					// in which the gate reopens.
					if( btn_hojoc[ 4 ] > 0	//ほぼ未使用だがモーション中からの移行判定用
						){
						// The sound index comes from pfsound[plid, 0], and the base volume is
						// scaled by the global setting Title_ButtonCtrl.sevol.
						soundM.sePlay( Game_PlayerBorn.pfsound[ plid, 0 ], 0.075f * Title_ButtonCtrl.sevol );
						plguard = false;
						pljumpstt = 4;
						btn_hojoc[ 4 ] = 0;
					}else if( Game_GetButton.btn[ Game_PlayerBorn.plctrl[ plid ], 0, 4 ] ){	//↑
						// Guard is dropped so the jump does not carry a guard state into the air.
						soundM.sePlay( Game_PlayerBorn.pfsound[ plid, 0 ], 0.075f * Title_ButtonCtrl.sevol );
						plguard = false;
						pljumpstt = 4;
					}
				}
			}
		}else{	//空中ジャンプ
			// An air jump requires plairmc above 0 and accepts only the buffered press, not a held
			// direction.
			if( pldash == false				//ダッシュ中でない
				&& pldashstt <= 0		//ダッシュ終了してから5フレ以上経過
				&& plbstep == false			//バックステップ中でない
				&& plbstepstt <= 0			//バックステップ発動中でない
				&& pljumpstt <= 0			//ジャンプ発動中でない
				&& plairmc > 0				//空中用モーション用カウントが正である
				&& plairdt <= 0				//航空攻撃硬直でない
				&& plattackn == 0		//攻撃していない
				&& plguardstt <= 0		//ガード中でない
				&& plsrec == false		//必殺技溜め中でない
				&& pldamagen == 0			//被弾中でない
				){
				//ボタン
				if( btn_hojoc[ 4 ] > 0
					){
					soundM.sePlay( Game_PlayerBorn.pfsound[ plid, 0 ], 0.075f * Title_ButtonCtrl.sevol );
					plguard = false;
					// plairmc is shared with the air dash. For example, plairmc 1 becomes 0 after
					// one air jump, which then blocks both another air jump and an air dash.
					plairmc--;
					// The air jump startup is 1, shorter than the ground value of 4.
					pljumpstt = 1;
					btn_hojoc[ 4 ] = 0;
				}
			}
		}
		//溜めガード
		if(plguardb <= 0){	//ガード硬直中に無敵技ガード返しでの誤爆を阻止   判定が増えたら要変更
			// The charge state is skipped during guard stiffness (plguardb above 0) and is forced
			// off when the skill meter plskill has reached pfskillm.
			if( Game_PlayerBorn.plskill[ plid ] < Game_PlayerBorn.pfskillm[ plid ] ){	//スキル量最大でない
				if( pldash == false						//地上ダッシュ中でない
					&& pldashstt <= 0						//地上ダッシュ終了してから5フレ以上経過
					&& pljump == false						//ジャンプ中でない
					&& plbstep == false						//バックステップ中でない
					&& plbstepstt <= 0						//バックステップ発動中でない
					&& pljumpstt <= 0						//ジャンプ発動中でない
					&& plairdt <= 0							//航空攻撃硬直でない
					&& plattackn == 0						//攻撃していない
					&& plguardstt <= 0						//ガード中でない
					&& pldamagen == 0						//被弾中でない
					&& plsrec == false						//すでに溜め中でない
					){
					// Starting the charge restarts the anit[2] timer and drops guard.
					if( Game_GetButton.btn[ Game_PlayerBorn.plctrl[ plid ], 0, 5 ] ){
						//溜めガード開始
						anit[ 2 ] = 0;//時計を0リセット
						plguard = false;//ガード解除
						plsrec = true;
					}
				}
				// The release check runs in the same call. A charge that just started survives
				// because the button is still held.
				if( plsrec == true ){							//溜めガード中
					if( Game_GetButton.btn[ Game_PlayerBorn.plctrl[ plid ], 0, 5 ] == false ){
						//溜めガードを終了
						plsrec = false;
					}
				}
			}else{
				//スキル量がmaxになったら
				plsrec = false;
			}
		}else{	//ガード状態が溜めガードに変わらないように
			// During guard stiffness the charge flag is cleared each call, so it cannot begin
			// until plguardb runs out.
			plsrec = false;
		}
		//ガード
		//ガード
		//ガード
		//ガード
		if(plguardstt > 0 ){	//ガードモーション中は問答無用でガード状態
			plguard = true;
		}else if(plguardb > 0 ){	//ガード硬直中は問答無用でガード解除
			// Guard stiffness wins over any held guard button.
			plguard = false;
		}else{	//それ以外
			// plsrec must be false, and the charge section above runs first. A charge started in
			// this call therefore blocks starting guard in the same call.
			if( pldash == false						//地上ダッシュ中でない
				&& pldashstt <= 0						//地上ダッシュ終了してから5フレ以上経過
				&& pljump == false						//ジャンプ中でない
				&& plbstep == false						//バックステップ中でない
				&& plbstepstt <= 0						//バックステップ発動中でない
				&& pljumpstt <= 0						//ジャンプ発動中でない
				&& plairdt <= 0							//航空攻撃硬直でない
				&& plattackn == 0						//攻撃していない
				&& plsrec == false						//溜めガードさせる
				&& pldamagen == 0						//被弾中でない
			){
				if( plguard == false ){				//既にガード中ならスルー
					// Guard starts from the held state of button index 6, not from a buffered
					// press.
					if( Game_GetButton.btn[ Game_PlayerBorn.plctrl[ plid ], 0, 6 ] ){	//空白キー
						plguard = true;
					}
				}
			}
			// The release check sits outside the start gate. A guard already held persists through
			// states that would block starting it, until the button is released.
			if( plguard == true ){	//既にガード中
				if( Game_GetButton.btn[ Game_PlayerBorn.plctrl[ plid ], 0, 6 ] == false ){	//空白キー押しっぱなしならスルー
					plguard = false;
				}
			}
		}
		//バックステップ
		//バックステップ
		//バックステップ
		//バックステップ
		if(plguardb <= 0){
			//バックステップ
			if( pldash == false						//地上ダッシュ中でない
				&& pldashstt <= 0						//地上ダッシュ終了してから5フレ以上経過
				&& pljump == false						//ジャンプ中でない
				&& plbstep == false						//バックステップ中でない
				&& plbstepstt <= 0						//バックステップ発動中でない
				&& pljumpstt <= 0						//ジャンプ発動中でない
				&& plairdt <= 0							//航空攻撃硬直でない
				&& plattackn == 0						//攻撃していない
				&& plguardstt <= 0						//ガード中でない
				&& plsrec == false						//溜めガードさせる
				&& pldamagen == 0						//被弾中でない
			){
				//相手からの方向を判定に使用
				if( cmd_hojoc[ 19 ] > 0 ){//相手が←方向に存在する場合
					// Slot 19 leads to a backstep only when facing is -1, and slot 20 only when
					// facing is 1. The else-if means slot 20 is looked at only when slot 19 is
					// empty.
					if( plhoko == -1 ){	//←方向にいる相手に対して←方向のコマンドだった場合
						soundM.sePlay( Game_PlayerBorn.pfsound[ plid, 0 ], 0.075f * Title_ButtonCtrl.sevol );
						plhoko = -1;
						plguard = false;	//ガード状態解除
						// Setting plbstepstt to 2 makes every other section's gate fail until it
						// counts down.
						plbstepstt = 2;	//2フレーム後に行動開始
					}
					// The slot is cleared even when the facing did not match. Unlike the air
					// command moves, a mismatched backstep input is dropped.
					cmd_hojoc[ 19 ] = 0;
				}else if( cmd_hojoc[ 20 ] > 0 ){//相手が→方向に存在する場合
					if( plhoko == 1 ){	//→方向にいる相手に対して←方向のコマンドだった場合
						soundM.sePlay( Game_PlayerBorn.pfsound[ plid, 0 ], 0.075f * Title_ButtonCtrl.sevol );
						plhoko = 1;
						plguard = false;	//ガード状態解除
						plbstepstt = 2;	//2フレーム後に行動開始
					}
					// Same rule as slot 19: cleared whether or not the backstep started.
					cmd_hojoc[ 20 ] = 0;
				}
			}
		}
		// Ground dash uses slots 17 and 18, which set facing and pldash. The dash velocity is
		// written later in the movement section from pfruspeed.
		if(pljump == false){ //地上
			//ダッシュ
			//ダッシュ
			//ダッシュ
			//ダッシュ
			if( pldash == false				//地上ダッシュ中でない
				&& pldashstt <= 0			//地上ダッシュ終了してから5フレ以上経過
				&& plbstep == false			//バックステップ中でない
				&& plbstepstt <= 0			//バックステップ発動中でない
				&& pljumpstt <= 0			//ジャンプ発動中でない
				&& plairdt <= 0				//航空攻撃硬直でない
				&& plattackn == 0			//攻撃していない
				&& plguardstt <= 0			//ガード中でない
				&& plsrec == false			//溜めガードさせる
				&& pldamagen == 0			//被弾中でない
				){
				if( cmd_hojoc[ 17 ] > 0 ){	//小、大どちらかの←判定カケラにカーソルがあった。
					// The ground dash plays the fixed sound index 6 rather than an entry from the
					// per-character pfsound table.
					soundM.sePlay( 6, 0.075f * Title_ButtonCtrl.sevol );
					plhoko = -1;
					pldash = true;
					plguard = false;	//ガード状態解除
					cmd_hojoc[ 17 ] = 0;
				}else if( cmd_hojoc[ 18 ] > 0 ){	//小、大どちらかの→判定カケラにカーソルがあった。
					soundM.sePlay( 6, 0.075f * Title_ButtonCtrl.sevol );
					plhoko = 1;
					pldash = true;
					plguard = false;	//ガード状態解除
					cmd_hojoc[ 18 ] = 0;
				}
			}
		}else{
			//空中ダッシュ
			if( pldash == false				//地上ダッシュ中でない
				&& pldashstt <= 0			//地上ダッシュ終了してから5フレ以上経過
				&& plbstep == false			//バックステップ中でない
				&& plbstepstt <= 0			//バックステップ発動中でない
				&& pljumpstt <= 0			//ジャンプ発動中でない
				&& plairmc > 0				//空中よりの行動可能
				&& plairdt <= 0				//航空攻撃硬直でない
				&& plattackn == 0			//攻撃していない
				&& plguardstt <= 0			//ガード中でない
				&& plsrec == false			//溜めガードさせる
				&& pldamagen == 0			//被弾中でない
				){
				// The air dash writes its velocity here directly. The movement section below runs
				// only on the ground, so nothing overrides this value in the same call.
				if( cmd_hojoc[ 17 ] > 0 ){	//小、大どちらかの←判定カケラにカーソルがあった。
					plhoko = -1;
					pldash = true;
					// This consumes one shared air action, the same counter the air jump spends.
					plairmc--;
					// plairdt is loaded from pfadtime. Most gates above require plairdt of 0 or
					// less, so air attacks, jumps and further dashes wait until it counts down.
					plairdt = Game_PlayerBorn.pfadtime[ plid ];
					plguard = false;	//ガード状態解除
					plcvx = -Game_PlayerBorn.pfruspeed[ plid ];
					// Vertical and depth velocity are zeroed, so the air dash moves only along x.
					plcvy = 0;
					plcvz = 0;
					if(plmoves > 0){
						// When plmoves is above zero, speed drops to two thirds; for example, 9
						// gives 9/3*2 = 6.
						plcvx = plcvx / 3 * 2;
					}
					cmd_hojoc[ 17 ] = 0;
				}else if( cmd_hojoc[ 18 ] > 0 ){	//小、大どちらかの→判定カケラにカーソルがあった。
					plhoko = 1;
					pldash = true;
					plairmc--;
					plairdt = Game_PlayerBorn.pfadtime[ plid ];
					plguard = false;	//ガード状態解除
					// This mirrors the left air dash with a positive run speed.
					plcvx = Game_PlayerBorn.pfruspeed[ plid ];
					plcvy = 0;
					plcvz = 0;
					if(plmoves > 0){
						plcvx = plcvx / 3 * 2;
					}
					cmd_hojoc[ 18 ] = 0;
				}
			}
		}
		
		
		// Walking and running velocities are written only on the ground. In the air this section
		// does nothing and leaves plcvx and plcvz as they are.
		if(pljump == false){ //地上
			// Any dash stop, backstep or jump startup sends control to the else branch, which
			// stops the dash and zeroes the velocity.
			if( pldashstt <= 0		//ダッシュ終了してから5フレ以上経過
				&& plbstep == false			//バックステップ中でない
				&& plbstepstt <= 0			//バックステップ発動中でない
				&& pljumpstt <= 0			//ジャンプ発動中でない
			){
				//左右移動
				//左右移動
				//左右移動
				//左右移動
				//跳躍移動
				//跳躍移動
				//跳躍移動
				//跳躍移動
				if( Game_PlayerBorn.plchara[ plid ] == 33			//兎は溜め中も
					&& plattackn < 5 || plattackn == 0				//攻撃中はダメ(溜め攻撃用に5以上の場合は開始)
				){
					// In the enclosing test, && binds tighter than ||. Movement is therefore
					// allowed for character id 33 while plattackn is below 5, and for any
					// character while plattackn is 0. Here, charge and damage still block it for
					// every character.
					if( plsrec == false							//溜めでない。(兎もダメ)
						&& pldamagen == 0						//被弾中でない
					){
						// With guard on, plcvz is 0 and only facing may change below.
						if( plguard == false ){					//ガード状態でない
							//後→前
							if( Game_GetButton.btn[ Game_PlayerBorn.plctrl[ plid ], 0, 1 ] ){
								// Holding index 1 gives a negative depth speed and index 0 a
								// positive one. While dashing, depth speed is forced to 0, so a
								// dash moves only along x.
								if( pldash == true ){
									plcvz = 0;
								}else{
									// With plmoves above 0, speed falls to two thirds, as in every
									// velocity written here.
									plcvz = -Game_PlayerBorn.pfwaspeed[ plid ];
									if(plmoves > 0){
										plcvz = plcvz / 3 * 2;
									}
								}
							}else if( Game_GetButton.btn[ Game_PlayerBorn.plctrl[ plid ], 0, 0 ] ){
								if( pldash == true ){
									plcvz = 0;
								}else{
									plcvz = Game_PlayerBorn.pfwaspeed[ plid ];
									if(plmoves > 0){
										plcvz = plcvz / 3 * 2;
									}
								}
							}else{
								plcvz = 0;
							}
						}else{
							plcvz = 0;
						}
						//左右移動
						//左右移動
						//左右移動
						//左右移動
						
						if( plguard == false ){					//ガード状態でない
							// Holding left sets plcvx only. Depth speed was already settled above,
							// so both axes can be nonzero at once.
							if( Game_GetButton.btn[ Game_PlayerBorn.plctrl[ plid ], 0, 2 ] ){	//←
								if( pldash == true ){
									// While dashing, the run speed pfruspeed is used only if the
									// player already faces the held direction.
									if( plhoko == -1 ){
										plcvx = -Game_PlayerBorn.pfruspeed[ plid ];
										if(plmoves > 0){
											plcvx = plcvx / 3 * 2;
										}
									}else{
										// Reversing during a dash stops the dash and the x
										// velocity, but keeps the facing and does not set
										// pldashstt. A reversal therefore skips the slow-down wait
										// that releasing all directions causes.
										pldash = false;					//ダッシュ逆入力でダッシュのみ解除
										plcvx = 0;
									}
								}else{
									// Outside a dash, the held direction turns the player and
									// applies the slower walk speed pfwaspeed.
									plhoko = -1;
									plcvx = -Game_PlayerBorn.pfwaspeed[ plid ];
									if(plmoves > 0){
										plcvx = plcvx / 3 * 2;
									}
								}
							}else if( Game_GetButton.btn[ Game_PlayerBorn.plctrl[ plid ], 0, 3 ] ){	//→
								if( pldash == true ){
									// This mirrors the left case: running right requires a right
									// facing during a dash.
									if( plhoko == 1 ){
										plcvx = Game_PlayerBorn.pfruspeed[ plid ];
										if(plmoves > 0){
											plcvx = plcvx / 3 * 2;
										}
									}else{
										pldash = false;					//ダッシュ逆入力でダッシュのみ解除
										plcvx = 0;
									}
								}else{
									plhoko = 1;
									plcvx = Game_PlayerBorn.pfwaspeed[ plid ];
									if(plmoves > 0){
										plcvx = plcvx / 3 * 2;
									}
								}
							}else{
								// Releasing both directions ends the dash. If a dash was active,
								// pldashstt 5 blocks the gates that require pldashstt of 0 or less
								// until it counts down.
								if( pldash == true ){
									pldashstt = 5;//ダッシュ解除→減速。ガード中キャンセル防止
								}
								pldash = false;
								pldasht = 0;
								plcvx = 0;
							}
						}else{	//ガード状態中は向きだけ変わり、移動はしない
							// Under guard, left or right only turns the player. Any dash is
							// stopped with the same pldashstt wait.
							if( Game_GetButton.btn[ Game_PlayerBorn.plctrl[ plid ], 0, 2 ] ){	//←
								plhoko = -1;
							}else if( Game_GetButton.btn[ Game_PlayerBorn.plctrl[ plid ], 0, 3 ] ){	//→
								plhoko = 1;
							}
							if( pldash == true ){
								pldashstt = 5;//ダッシュ解除→減速。ガード中キャンセル防止
							}
							pldash = false;							
							pldasht = 0;
							plcvx = 0;
						}
						//左右移動
						//左右移動
						//左右移動
						//左右移動
						
						
						
					}else{
						//必殺技溜め中や被弾中
						if( pldash == true ){
							// During a charge or damage the dash always stops, with the same
							// pldashstt wait when a dash was active.
							pldashstt = 5;//ダッシュ解除→減速。ガード中キャンセル防止
						}
						pldash = false;
						pldasht = 0;
						// When damaged, plcvx and plcvz are left untouched, so knockback velocity
						// set elsewhere is kept.
						if( pldamagen == 0 ){	//被弾中はそのまま
							plcvx = 0;
							plcvz = 0;
						}
					}
				}else{	//兎以外の必殺技のためにガードならそのまま
					// Here plattackn blocks movement. The dash is stopped the same way, and
					// velocity is zeroed only when the player is not damaged.
					if( pldash == true ){
						pldashstt = 5;//ダッシュ解除→減速。ガード中キャンセル防止
					}
					pldash = false;
					pldasht = 0;
					if( pldamagen == 0 ){	//被弾中はそのまま
						plcvx = 0;
						plcvz = 0;
					}
					//既に値が入っていなければ0にする必要はない
					//plcvxは関数内で0にし、そこに
					//入力値が入るか付加されるまでは0が維持される
				}
			}else{
				// During the dash slow-down, a backstep or a jump startup, the dash flag is
				// cleared and velocity is zeroed unless the player is damaged.
				if( pldash == true ){
					pldashstt = 5;//ダッシュ解除→減速。ガード中キャンセル防止
				}
				pldash = false;
				pldasht = 0;
				if( pldamagen == 0 ){	//被弾中はそのまま
					plcvx = 0;
					plcvz = 0;
				}
				//既に値が入っていなければ0にする必要はない
				//plcvxは関数内で0にし、そこに
				//入力値が入るか付加されるまでは0が維持される
			}
		}
	}
}
