/*
 * Chooses one animation frame number, anic, for the player on each call of Anime and then lays out
 * the sprite rig for that frame. The frame comes from shared player state in a fixed priority:
 * death, attack, damage, stage clear, guard, start-up cancel, jump, dash, walk and idle.
 * Characters 28 and 33 use short frame sets of their own, and every other character goes through
 * per-character attack tables. Looping poses run on counters in anit that advance only outside
 * hit-stop and are parked at -1 when their pose is left. The frame selects a row of the chrlist
 * tables, which place 16 parts on a front sprite set and a tinted back sprite set, and blink,
 * back-hair, hair and apron overlays then rewrite single slots.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Game_PlayerCtrl : MonoBehaviour {

	//Animation
	public void Anime() {
		// rev is decided only after the frame is known. It mirrors the rig when the hundreds digit
		// of anic is odd, combined with facing.
		bool rev = false;
		// hairflag marks characters whose hair slots cycle on anit[5]. When it stays false, the
		// end of the method parks anit[5] at -1 so the cycle restarts from its first step.
		bool hairflag = false;
		// kami asks for the back-hair overlay. Only the default branch sets it, mostly for
		// airborne normal attacks and for jumps.
		bool kami = false;
		// hairflag2 holds two flags for the two apron strips of character 50, in slots 8 and 9,
		// both driven by anit[6]. When neither flag is set, anit[6] is parked at -1.
		bool[] hairflag2 = new bool[2];
		// tatoflag has one entry for each looping pose counter anit[0..3]: idle, walk, dash and
		// clear. A branch sets its entry when it uses that counter. After selection, every counter
		// whose entry is still false is set to -1, so re-entering a pose begins at step 0, because
		// (-1 + 1) % n is 0.
		bool[] tatoflag = new bool[4];

		// slot is the rig index an overlay writes to (0-15 front, plus 16 for the back copy), and
		// hairtype is the row of the hairlist tables. Both are reused by each overlay block near
		// the end.
		int slot = 0;
		int hairtype = 0;

		// anief is cleared on every call and set again only by a stage-clear branch. The back
		// sprite set is therefore raised to sorting order 40 only while that branch runs; at all
		// other times it sorts at 0.
		anief = false;

		// アニメ色
		switch (Game_PlayerBorn.ploline[plid]) {
		// aniec tints the back sprite set, and the line colour ploline picks one of four greys or
		// tints. A value outside 0-3 matches no case, so the tint from the previous call stays.
		// The clear branch overwrites it while flashing.
		case 0: // 黒
			aniec = new Color (0.2f, 0.2f, 0.2f);
			break;
		case 1: // 白
			aniec = new Color (0.7f, 0.7f, 0.7f);
			break;
		case 2: // 赤
			aniec = new Color (0.7f, 0.3f, 0.3f);
			break;
		case 3: // 青
			aniec = new Color (0.3f, 0.3f, 0.7f);
			break;
		}

		// Characters 28 and 33 are handled in their own branches with short frame numbering. Every
		// other character value falls to default, which also owns the hair, apron and back-hair
		// handling, so those overlays never run for 28 or 33.
		switch (Game_PlayerBorn.plchara[plid]) {
		case 28:
			// アニメ分け
			if (pldie) {
				// The if-chain is a priority order, and only one branch runs per call. Death beats
				// an attack in progress, an attack beats damage, damage beats the clear pose, and
				// so on down to idle.
				anic = 9;
			} else if (1 <= plattackn) {
				// Every attack case here uses one test. plattackt above pfatborntime, or at or
				// below pfatdietime, gives the first frame; the window pfatdietime < plattackt <=
				// pfatborntime gives the second. With borntime 20 and dietime 10, plattackt 25 and
				// 5 pick the first frame and 15 picks the second. An attack number with no case
				// keeps anic from the previous call.
				switch (plattackn) {
				case 1:
					if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
						anic = 11;
					} else {
						anic = 12;
					}
					break;
				case 2:
				// Attacks 2 and 5 share frames 13 and 14 for this character.
				case 5:
					if (plattackt > Game_PlayerBorn.pfatborntime[plid, plattackn] || Game_PlayerBorn.pfatdietime[plid, plattackn] >= plattackt) {
						anic = 13;
					} else {
						anic = 14;
					}
					break;
				case 3:
					if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
						anic = 15;
					} else {
						anic = 16;
					}
					break;
				case 4:
					if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
						anic = 17;
					} else {
						anic = 18;
					}
					break;
				case 10:
				case 12:
				case 13:
				case 14:
					if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
						anic = 23;
					} else {
						anic = 24;
					}
					break;
				case 15:
					if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
						// Attack 15 splits the window into six parts, S = (borntime - dietime) /
						// 6, and ramps 24, 25, 26, 25, 24 through it. With borntime 60 and dietime
						// 0, S is 10: 51-60 and 1-10 give 24, 41-50 and 11-20 give 25, and 21-40
						// give 26. Values above 60, or at 0 and below, give 23.
						anic = 23;
					} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] - (Game_PlayerBorn.pfatborntime [plid, plattackn] - Game_PlayerBorn.pfatdietime [plid, plattackn]) / 6 || Game_PlayerBorn.pfatborntime [plid, plattackn] - (Game_PlayerBorn.pfatborntime [plid, plattackn] - Game_PlayerBorn.pfatdietime [plid, plattackn]) / 6 * 5 >= plattackt) {
						anic = 24;
					} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] - (Game_PlayerBorn.pfatborntime [plid, plattackn] - Game_PlayerBorn.pfatdietime [plid, plattackn]) / 6 * 2 || Game_PlayerBorn.pfatborntime [plid, plattackn] - (Game_PlayerBorn.pfatborntime [plid, plattackn] - Game_PlayerBorn.pfatdietime [plid, plattackn]) / 6 * 4 >= plattackt) {
						anic = 25;
					} else {
						anic = 26;
					}
					break;
				}

				// 通常攻撃＆飛んでるとき
				if ((plattackn == 1 || plattackn == 2) && pljump == true) {
					// Airborne attacks 1 and 2 move 8 rows later to their aerial frames: attack 1
					// shows 19 or 20 instead of 11 or 12, and attack 2 shows 21 or 22. Attack 5
					// shares frames with attack 2 but is not shifted.
					anic = anic + 8;
				}
			} else if (1 <= pldamagen) {
				// pldamagen 1 shows the miss pose, 2 to 5 a hurt pose, and 6 or more the death
				// pose. The hurt pose is drawn between 7 and 8, because Unity's integer
				// Random.Range excludes its upper bound. It is drawn only when anic is not already
				// one of them, so the chosen pose holds while the damage state lasts instead of
				// flickering.
				if (pldamagen < 2) {
					// MISS
					anic = 10;
				} else if (pldamagen < 6) {
					// Damage
					if (anic != 7 && anic != 8) {
						anic = Random.Range (7, 9);
					}
				} else {
					// 死亡
					anic = 9;
				}
			} else if (plsrec) {
				// クリア
				if (plhitstopt <= 0) {
					// Stage clear: anit[3] counts 0-7 and wraps, advancing only while plhitstopt
					// is 0 or less. During hit-stop the counter freezes, except that a parked -1
					// is lifted to 0, so the colour step below never sees a negative value.
					anit [3] = (anit [3] + 1) % 8;
				} else if (anit[3] < 0) {
					anit [3] = 0;
				}
				if (anit [3] == 0) {
					// Sound effect 15 plays whenever the clear counter is at 0, once per
					// eight-step cycle, at 0.075 times the effect volume Title_ButtonCtrl.sevol.
					// While hit-stop holds the counter at 0, this call runs on every pass.
					soundM.sePlay (15, 0.075F * Title_ButtonCtrl.sevol);
				}
				anic = 1;
				// This is the only place this branch sets anief, which raises the back sprite set
				// to sorting order 40 in the rig pass.
				anief = true;
				// The tint flashes in pairs of steps. Steps 0-1 use the character effect colour
				// pfefcolor, steps 2-3 and 6-7 use the halfway point to white, and steps 4-5 use
				// pure white. For an effect colour of (1, 0, 0), the halfway tint is (1, 0.5,
				// 0.5).
				switch (anit [3] / 2) {
				case 0:
					aniec = Game_PlayerBorn.pfefcolor[plid];
					break;
				case 1:
				case 3:
					aniec = new Color ((1 + Game_PlayerBorn.pfefcolor[plid].r) / 2, (1 + Game_PlayerBorn.pfefcolor[plid].g) / 2, (1 + Game_PlayerBorn.pfefcolor[plid].b) / 2);
					break;
				case 2:
					aniec = new Color (1, 1, 1);
					break;
				}
				// Marks the clear counter as in use, so the reset pass after the switch leaves
				// anit[3] alone.
				tatoflag [3] = true;
			} else if (plguard) {
				// ガード
				anic = 3;
			} else if (0 < pldashstt || 0 < pljumpstt) {
				// ドタキャン
				anic = 4;
			} else if (pljump == true) {
				// ジャンプ
				if (pldash == true) {
					// For this character the jump and the cancel poses are fixed frames. A dashing
					// jump reuses the dash frame 6.
					anic = 6;
				} else {
					anic = 5;
				}
			} else if (pldash == true) {
				// ダッシュ
				if (plhitstopt <= 0) {
					// The dash counter still cycles over 4 x pfaframe[plid, 2] steps even though
					// this character's dash pose is the fixed frame 6. It is marked as used, so it
					// is not parked while dashing.
					anit [2] = (anit [2] + 1) % (Game_PlayerBorn.pfaframe[plid, 2] * 4);
				} else if (anit[2] < 0) {
					anit [2] = 0;
				}
				anic = 6;
				tatoflag [2] = true;
			} else if (plcvx != 0 || plcvz != 0) {
				// 移動
				if (plhitstopt <= 0) {
					// Walk cycle: anit[1] wraps at four times the step length pfaframe[plid, 1].
					// The same length is the divisor in the switch below, so it must be above
					// zero.
					anit [1] = (anit [1] + 1) % (Game_PlayerBorn.pfaframe[plid, 1] * 4);
				} else if (anit[1] < 0) {
					anit [1] = 0;
				}
				// Dividing the counter by the step length gives a quarter from 0 to 3, which
				// alternates frames 2 and 1. With a step length of 5, counter values 0-4 and 10-14
				// show 2, and 5-9 and 15-19 show 1.
				switch (anit[1] / Game_PlayerBorn.pfaframe[plid, 1]) {
				case 0:
				case 2:
					anic = 2;
					break;
				case 1:
				case 3:
					anic = 1;
					break;
				}
				tatoflag [1] = true;
			} else {
				// 待機
				if (plhitstopt <= 0) {
					// The idle cycle uses anit[0] in the same way, with pfaframe[plid, 0] as the
					// step length.
					anit [0] = (anit [0] + 1) % (Game_PlayerBorn.pfaframe[plid, 0] * 4);
				} else if (anit[0] < 0) {
					anit [0] = 0;
				}
				// Quarters 0, 1, 2 and 3 map to frames 0, 1, 2 and 1, a ping-pong loop. With a
				// step length of 6, counter 0-5 shows 0, 6-11 shows 1, 12-17 shows 2, and 18-23
				// shows 1 before wrapping to 0.
				switch (anit[0] / Game_PlayerBorn.pfaframe[plid, 0]) {
				case 0:
					anic = 0;
					break;
				case 1:
				case 3:
					anic = 1;
					break;
				case 2:
					anic = 2;
					break;
				}
				tatoflag [0] = true;
			}

			// anit[4] is the blink countdown and drops by one on every call, hit-stop included.
			// Below zero it is redrawn from 180-299. The blink shows while the countdown is 0, 1
			// or 2, and is checked after the rig is laid out.
			anit [4]--;
			if (anit [4] < 0) {
				anit [4] = Random.Range (180, 300);
			}
			break;
		// Character 33 has one attack pose pair, 9 and 10, for every attack number. It is shifted
		// by 2 to 11 and 12 for attacks 1 and 2 in the air.
		case 33:
			// アニメ分け

			if (pldie) {
				anic = 7;
			} else if (1 <= plattackn) {
				// Unlike the other branches, there is no switch on plattackn here. Any attack
				// number of 1 or more uses the window test with its own borntime and dietime.
				if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
					anic = 9;
				} else {
					anic = 10;
				}

				// 通常攻撃＆飛んでるとき
				if ((plattackn == 1 || plattackn == 2) && pljump == true) {
					anic = anic + 2;
				}
			} else if (1 <= pldamagen) {
				// pldamagen 1 shows the miss frame 8. Any value of 2 or more shows 7, the same
				// frame used for death, and no random hurt pose is drawn.
				if (pldamagen < 2) {
					// MISS
					anic = 8;
				} else {
					// Damage
					anic = 7;
				}
			} else if (plsrec) {
				// クリア
				if (plhitstopt <= 0) {
					// Same clear flash as for character 28: an eight-step counter, the sound at
					// step 0, and a colour cycle through the effect colour, the halfway tint and
					// white.
					anit [3] = (anit [3] + 1) % 8;
				} else if (anit[3] < 0) {
					anit [3] = 0;
				}
				if (anit [3] == 0) {
					soundM.sePlay (15, 0.075F * Title_ButtonCtrl.sevol);
				}
				anic = 1;
				anief = true;
				switch (anit [3] / 2) {
				case 0:
					aniec = Game_PlayerBorn.pfefcolor[plid];
					break;
				case 1:
				case 3:
					aniec = new Color ((1 + Game_PlayerBorn.pfefcolor[plid].r) / 2, (1 + Game_PlayerBorn.pfefcolor[plid].g) / 2, (1 + Game_PlayerBorn.pfefcolor[plid].b) / 2);
					break;
				case 2:
					aniec = new Color (1, 1, 1);
					break;
				}
				tatoflag [3] = true;
			} else if (plguard) {
				// ガード
				anic = 3;
			} else if (0 < pldashstt || 0 < pljumpstt) {
				// ドタキャン
				anic = 4;
			} else if (pljump == true) {
				// ジャンプ
				if (pldash == true) {
					anic = 6;
				} else {
					anic = 5;
				}
			} else if (pldash == true) {
				// ダッシュ
				if (plhitstopt <= 0) {
					anit [2] = (anit [2] + 1) % (Game_PlayerBorn.pfaframe[plid, 2] * 4);
				} else if (anit[2] < 0) {
					anit [2] = 0;
				}
				anic = 6;
				tatoflag [2] = true;
			} else if (plcvx != 0 || plcvz != 0) {
				// 移動
				if (plhitstopt <= 0) {
					anit [1] = (anit [1] + 1) % (Game_PlayerBorn.pfaframe[plid, 1] * 4);
				} else if (anit[1] < 0) {
					anit [1] = 0;
				}
				switch (anit[1] / Game_PlayerBorn.pfaframe[plid, 1]) {
				case 0:
				case 2:
					anic = 2;
					break;
				case 1:
				case 3:
					anic = 1;
					break;
				}
				tatoflag [1] = true;
			} else {
				// 待機
				if (plhitstopt <= 0) {
					anit [0] = (anit [0] + 1) % (Game_PlayerBorn.pfaframe[plid, 0] * 4);
				} else if (anit[0] < 0) {
					anit [0] = 0;
				}
				switch (anit[0] / Game_PlayerBorn.pfaframe[plid, 0]) {
				case 0:
					anic = 0;
					break;
				case 1:
				case 3:
					anic = 1;
					break;
				case 2:
					anic = 2;
					break;
				}
				tatoflag [0] = true;
			}

			// Pinning the countdown at 300 on every call keeps it out of the 0-2 blink range, so
			// this character never blinks.
			anit [4] = 300;
			break;

		default:
			// アニメ分け

			// 通常の場合
			if (pldie) {
				// Default characters use frame 15 for death, and the other non-attack poses sit at
				// 0-16. Attack poses start at 17, so the per-character tables below begin attack 1
				// at 17 and 18.
				anic = 15;
			} else {
				if (1 <= plattackn) {
					// Each character id selects a table that maps plattackt and plattackn to
					// frames, and pairs of ids such as 0 and 11 share one table. A character id or
					// attack number with no case leaves anic unchanged from the previous call.
					switch (Game_PlayerBorn.plchara[plid]) {
					case 0: // マリアベルカ、コーネル
					case 11:// テンプ
						// Attacks 1-5 map to 17-24 and 29-30. Rows 25-28 are left for the aerial
						// versions of attacks 1 and 2 reached by the +8 shift below.
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 29;
							} else {
								anic = 30;
							}
							break;
						case 7:
							// Attack 7 has three phases. Above the midpoint between pfatlength and
							// pfatborntime it shows 31; after that, the window test picks 32
							// outside and 33 inside. With length 40 and borntime 20, the midpoint
							// is 30, so 31-40 gives 31, 21-30 gives 32, and the window gives 33.
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2) {
								anic = 31;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 32;
							} else {
								anic = 33;
							}
							break;
						case 18:
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2) {
								anic = 34;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 35;
							} else {
								anic = 36;
							}
							break;
						case 8:
							// Attack 8 always shows 31, the first-phase frame of attack 7,
							// whatever plattackt is.
							anic = 31;
							break;
						case 15:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 37;
							}
							break;
						case 16:
							// Attack 16 repeats its window every six ticks by testing plattackt %
							// 6. With borntime 4 and dietime 1, plattackt 9 leaves remainder 3,
							// inside the window, so it shows 20. plattackt 12 leaves 0, at or
							// below dietime, so it shows 19.
							if (plattackt % 6 > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt % 6) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							// Airborne attacks 1 and 2 move 8 frames higher, to 25/26 and 27/28,
							// which are the aerial versions kept in the same table.
							anic = anic + 8;
						}
						break;
					case 1: //ニュクス
					case 12://夢時
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 29;
							} else {
								anic = 30;
							}
							break;
						case 7:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 31;
							} else {
								anic = 32;
							}
							break;
						case 10:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 33;
							} else {
								anic = 34;
							}
							break;
						case 13:
							// Attack 13 on the ground shows 23. In the air, plattackt above
							// borntime or at 0 and below shows 35, and the window shows 38. The
							// stretch up to dietime splits in halves: the upper half shows 39 and
							// the lower half 36. With borntime 30 and dietime 10, 11-30 gives 38,
							// 6-10 gives 39, and 1-5 gives 36.
							if (!pljump) {
								anic = 23;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || 0 >= plattackt) {
								anic = 35;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 2 >= plattackt) {
								anic = 36;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 39;
							} else {
								anic = 38;
							}
							break;
						case 15:
							// Attack 15 above borntime shows 23. Up to dietime it steps through
							// quarters of dietime, and inside the window it loops on an eight-tick
							// counter. With dietime 16, 1-4 gives 37, 5-8 gives 36, 9-12 gives 39,
							// and 13-16 gives 38.
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn]) {
								anic = 23;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 >= plattackt) {
								anic = 37;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 2 >= plattackt) {
								anic = 36;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 3 >= plattackt) {
								anic = 39;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 38;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 5) {
								anic = 38;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 3) {
								anic = 39;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 1) {
								anic = 36;
							} else {
								anic = 37;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if (plattackn == 1 || plattackn == 2) {
							if (pljump == true) {
								anic = anic + 8;
							}
						}
						// kami turns on the back-hair overlay for airborne attacks 1 and 2. It
						// also does so for airborne attack 13, but only while it shows frame 35.
						// The test runs after the shift above, so anic already holds the final
						// frame.
						if ((plattackn == 1 || plattackn == 2) && pljump == true ||
							(plattackn == 13 && anic == 35 && pljump == true)) {
							kami = true;
						}
						break;
					case 2: //エクエス
					case 13://糸目
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
						case 10:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 7:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 29;
							} else {
								anic = 30;
							}
							break;
						case 15:
							// Attack 15 uses the same quarter steps and eight-tick loop as
							// characters 1 and 12, with frames 32, 31, 34 and 33. Above borntime
							// it also shows 32.
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn]) {
								anic = 32;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 >= plattackt) {
								anic = 32;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 2 >= plattackt) {
								anic = 31;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 3 >= plattackt) {
								anic = 34;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 33;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 5) {
								anic = 33;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 3) {
								anic = 34;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 1) {
								anic = 31;
							} else {
								anic = 32;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						break;
					case 3: //ルアーノ
					case 14:
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 29;
							} else {
								anic = 30;
							}
							break;
						case 7:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 32;
							} else {
								anic = 33;
							}
							break;
						case 8:
							anic = 31;
							break;
						case 10:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 34;
							}
							break;
						case 15:
							// Attack 15 shows 7 outside the window and splits the window into
							// thirds: the outer thirds show 35 and the middle third shows 36. With
							// borntime 30 and dietime 0, 21-30 and 1-10 give 35, and 11-20 gives
							// 36.
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 7;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] - (Game_PlayerBorn.pfatborntime [plid, plattackn] - Game_PlayerBorn.pfatdietime [plid, plattackn]) / 3 || Game_PlayerBorn.pfatdietime [plid, plattackn] + (Game_PlayerBorn.pfatborntime [plid, plattackn] - Game_PlayerBorn.pfatdietime [plid, plattackn]) / 3 >= plattackt) {
								anic = 35;
							} else {
								anic = 36;
							}
							break;
						case 26:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 37;
							} else {
								anic = 38;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						break;
					case 4: //アウグスト
					case 15://新城
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 29;
							} else {
								anic = 30;
							}
							break;
						case 7:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 31;
							} else {
								anic = 32;
							}
							break;
						case 13:
						case 24:
							// Attacks 13 and 24 share the quarter-step and eight-tick loop
							// pattern, with frames 34, 33, 36 and 35.
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn]) {
								anic = 34;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 >= plattackt) {
								anic = 34;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 2 >= plattackt) {
								anic = 33;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 3 >= plattackt) {
								anic = 36;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 35;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 5) {
								anic = 35;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 3) {
								anic = 36;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 1) {
								anic = 33;
							} else {
								anic = 34;
							}
							break;
						case 15:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 37;
							} else {
								anic = 38;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						break;
					case 5: //ロレンス
					case 16://ロレンス（別衣装）
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 29;
							} else {
								anic = 30;
							}
							break;
						case 7:
							// Attack 7 shows 31 while plattackt is above pfatlength - 4 or at or
							// below dietime. Between borntime and that point it shows 32, and the
							// window shows 33. With length 40, borntime 25 and dietime 10, 37-40
							// gives 31, 26-36 gives 32, 11-25 gives 33, and 10 and below gives 31.
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - 4 || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 31;
							} else if (Game_PlayerBorn.pfatborntime [plid, plattackn] >= plattackt) {
								anic = 33;
							} else {
								anic = 32;
							}
							break;
						case 13:
							// Attack 13 on the ground shows 21. In the air, the window shows 22
							// and everything else shows 34.
							if (!pljump) {
								anic = 21;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 34;
							} else {
								anic = 22;
							}
							break;
						case 15:
							// Attack 15 on the ground shows 7. In the air it shows 39 outside the
							// window. Inside, the eight-tick counter runs 38, 37, 36, 35 in pairs,
							// counting from the first tick above dietime.
							if (!pljump) {
								anic = 7;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 39;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 5) {
								anic = 35;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 3) {
								anic = 36;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 1) {
								anic = 37;
							} else {
								anic = 38;
							}
							break;
						case 26:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 40;
							} else {
								anic = 41;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						break;
					case 6: //コーネルスーツ
					case 17://スーツ（別衣装）
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 29;
							}
							break;
						case 7:
						case 18:
							// Attacks 7 and 18 have five phases. Above the midpoint between
							// pfatlength and borntime shows 30, the rest above borntime shows 31,
							// and the window shows 36. At or below dietime, the lowest third shows
							// 34 only on the ground; an airborne player falls through to 35, as
							// does the middle third, and the top third shows 33.
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2) {
								anic = 30;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn]) {
								anic = 31;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 3 >= plattackt && !pljump) {
								anic = 34;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 3 * 2 >= plattackt) {
								anic = 35;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 33;
							} else {
								anic = 36;
							}
							break;
						case 10:
						case 12:
						case 13:
						case 14:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 37;
							} else {
								anic = 38;
							}
							break;
						case 15:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 39;
							} else {
								anic = 40;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						// kami is set for airborne attacks 1 and 2, and for airborne attack 18
						// while it shows 35, the middle-third pose above.
						if ((plattackn == 1 || plattackn == 2) && pljump == true ||
							(plattackn == 18 && anic == 35 && pljump == true)) {
							kami = true;
						}
						break;
					case 7: //アンバー
					case 18://ブルー
						switch (plattackn) {
						case 1:
						case 13:
						case 28:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
						case 30:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
						case 29:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
							// Attack 4 is a three-level ramp. The outer band shows 25: above the
							// midpoint between pfatlength and borntime, or at or below dietime /
							// 2. The rest outside the window shows 26, and the window shows 27.
							// With length 40, borntime 20 and dietime 10: 31-40 and 1-5 give 25,
							// 21-30 and 6-10 give 26, and 11-20 gives 27.
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2 || Game_PlayerBorn.pfatdietime [plid, plattackn] / 2 >= plattackt) {
								anic = 25;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 26;
							} else {
								anic = 27;
							}
							break;
						case 5:
						case 31:
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2 || Game_PlayerBorn.pfatdietime [plid, plattackn] / 2 >= plattackt) {
								anic = 23;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 26;
							} else {
								anic = 32;
							}
							break;
						case 7:
							// Attack 7 ignores plattackt: it shows 33 on the ground and 34 in the
							// air.
							if (!pljump) {
								anic = 33;
							} else {
								anic = 34;
							}
							break;
						case 15:
							// Attack 15 on the ground shows 39. In the air it runs the eight-tick
							// counter for every plattackt, with no window test first: 0-1 give 35,
							// 2-3 give 36, 4-5 give 37, and 6-7 give 38.
							if (!pljump) {
								anic = 39;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 5) {
								anic = 38;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 3) {
								anic = 37;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 1) {
								anic = 36;
							} else {
								anic = 35;
							}
							break;
						case 16:
							// Attacks 16 and 27 repeat their window every eight ticks through
							// plattackt % 8, as attack 16 of other characters does every six
							// ticks.
							if (plattackt % 8 > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt % 8) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 27:
							if (plattackt % 8 > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt % 8) {
								anic = 30;
							} else {
								anic = 31;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							// This character's aerial frames sit 11 rows later. Airborne attack 1
							// shows 28 or 29, and attack 2 shows 30 or 31.
							anic = anic + 11;
						}
						// Back hair is also drawn for airborne attack 27, in addition to attacks 1
						// and 2.
						if ((plattackn == 1 || plattackn == 2 || plattackn == 27) && pljump == true) {
							kami = true;
						}
						break;
					case 8: //ソワレ
					case 19:
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
						case 13:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 5:
						case 29:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								// Attacks 5 and 29 use 29 outside the window but reuse attack 3's
								// frame 22 inside it.
								anic = 29;
							} else {
								anic = 22;
							}
							break;
						case 7:
							// Attack 7 uses the same pfatlength - 4 split as character 5. It shows
							// 30 at both ends, 31 between borntime and length - 4, and 32 in the
							// window.
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - 4 || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 30;
							} else if (Game_PlayerBorn.pfatborntime [plid, plattackn] >= plattackt) {
								anic = 32;
							} else {
								anic = 31;
							}
							break;
						case 10:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 33;
							} else {
								anic = 34;
							}
							break;
						case 28:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 35;
							} else {
								anic = 36;
							}
							break;
						case 15:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 37;
							} else {
								anic = 38;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						break;
					case 9: //早渡
					case 20://ミスター
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 29;
							} else {
								anic = 30;
							}
							break;
						case 7:
						case 10:
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2) {
								anic = 31;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 32;
							} else {
								anic = 33;
							}
							break;
						case 15:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								// Attack 15 reuses standing frames: 7 outside the window and 3
								// inside it.
								anic = 7;
							} else {
								anic = 3;
							}
							break;
						case 28:
							// Attack 28 shows 7 only while plattackt is above pfatlength - 1.
							// After that it runs the window test with frames 19 and 20, as attack
							// 2 does. With length 30, plattackt 30 shows 7, and 29 already goes to
							// the window test.
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - 1) {
								anic = 7;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						break;
					case 10://リーゼロッテ
					case 21:
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 29;
							} else {
								anic = 30;
							}
							break;
						case 7:
							if (!pljump) {
								anic = 31;
							} else if (plattackt > Game_PlayerBorn.pfatborntime[plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 32;
							} else {
								anic = 33;
							}
							break;
						case 10:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 34;
							} else {
								anic = 35;
							}
							break;
						case 15:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								// Attack 15 shows 36 outside the window. Inside, the middle half
								// flickers on (plattackt - dietime - 1) % 4: remainders 2-3 show
								// 39 and 0-1 show 37; the middle half is the window minus a
								// quarter at each end. Both trimmed ends show 37. With borntime 40
								// and dietime 0, 1-10 and 31-40 give 37, while 11-12 give 39,
								// 13-14 give 37, and 15-16 give 39.
								anic = 36;
							} else if (Game_PlayerBorn.pfatborntime [plid, plattackn] - (Game_PlayerBorn.pfatborntime [plid, plattackn] - Game_PlayerBorn.pfatdietime [plid, plattackn]) / 4 >= plattackt && plattackt > Game_PlayerBorn.pfatdietime [plid, plattackn] + (Game_PlayerBorn.pfatborntime [plid, plattackn] - Game_PlayerBorn.pfatdietime [plid, plattackn]) / 4 && (plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (2 * 2) >= 2) {
								anic = 39;
							} else {
								anic = 37;
							}
							break;
						case 26:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 27;
							} else {
								anic = 38;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						break;
					case 22://ドロテア
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 13:
							// Attack 13 is the three-level ramp described for character 7's attack
							// 4, with frames 29, 32 and 33.
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2 || Game_PlayerBorn.pfatdietime [plid, plattackn] / 2 >= plattackt) {
								anic = 29;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 32;
							} else {
								anic = 33;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						break;
					case 23://エルエル
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 29;
							} else {
								anic = 30;
							}
							break;
						case 7:
						case 10:
							// Attacks 7 and 10 show 31 for the top half above borntime and for
							// everything at or below dietime. The lower part above borntime shows
							// 32, and the window shows 33.
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2 || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 31;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn]) {
								anic = 32;
							} else {
								anic = 33;
							}
							break;
						case 15:
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2 || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 34;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn]) {
								anic = 35;
							} else {
								anic = 36;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						break;
					case 24://りるりる
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 5:
						case 10:
							// Attacks 5 and 10 use the three-level ramp with 29, 32 and 33. Attack
							// 13 below uses it too, with 37 in the window.
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2 || Game_PlayerBorn.pfatdietime [plid, plattackn] / 2 >= plattackt) {
								anic = 29;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 32;
							} else {
								anic = 33;
							}
							break;
						case 7:
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2) {
								anic = 34;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 35;
							} else {
								anic = 36;
							}
							break;
						case 8:
							anic = 34;
							break;
						case 13:
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2 || Game_PlayerBorn.pfatdietime [plid, plattackn] / 2 >= plattackt) {
								anic = 29;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 32;
							} else {
								anic = 37;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						// Back hair goes with airborne attacks 1 and 2, the same condition as the
						// shift just above.
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							kami = true;
						}
						break;
					case 25://ノイズ
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 7:
							// Same pfatlength - 4 split as character 5. It shows 29 at both ends,
							// 30 between borntime and length - 4, and 31 in the window.
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - 4 || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 29;
							} else if (Game_PlayerBorn.pfatborntime [plid, plattackn] >= plattackt) {
								anic = 31;
							} else {
								anic = 30;
							}
							break;
						case 10:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 29;
							} else {
								anic = 32;
							}
							break;
						case 16:
							// A six-tick repeating window, as for attack 16 of characters 0 and
							// 11.
							if (plattackt % 6 > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt % 6) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						break;
					case 26://イザベラ
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 7:
							// Attack 7: above borntime and at or below dietime / 2 both show 29,
							// and the upper half up to dietime shows 30. The window runs the
							// eight-tick counter: 0-1 give 34, 2-3 give 33, 4-5 give 32, and 6-7
							// give 31.
							if (plattackt > Game_PlayerBorn.pfatborntime[plid, plattackn]) {
								anic = 29;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 2 >= plattackt) {
								anic = 29;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 30;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 5) {
								anic = 31;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 3) {
								anic = 32;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 1) {
								anic = 33;
							} else {
								anic = 34;
							}
							break;
						case 13:
							// Attack 13 works like attack 7 without the half split, so everything
							// up to dietime shows 30.
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn]) {
								anic = 29;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 30;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 5) {
								anic = 31;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 3) {
								anic = 32;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 1) {
								anic = 33;
							} else {
								anic = 34;
							}
							break;
						case 26:
							// Attack 26 shows 30 outside the window and the same 34, 33, 32, 31
							// loop inside.
							if (plattackt > Game_PlayerBorn.pfatborntime[plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 30;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 5) {
								anic = 31;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 3) {
								anic = 32;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 1) {
								anic = 33;
							} else {
								anic = 34;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						// kami also covers airborne attack 13 while it shows 30, the pose at or
						// below dietime.
						if ((plattackn == 1 || plattackn == 2) && pljump == true ||
							(plattackn == 13 && anic == 30 && pljump == true)) {
							kami = true;
						}
						break;
					case 27://デルデル
						switch (plattackn) {
						case 1:
						case 13:
						case 28:
							// Attacks 13 and 28 reuse the attack 1 frames, and 29 and 30 reuse
							// those of attacks 4 and 3.
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
						case 30:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
						case 29:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime[plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 29;
							} else {
								anic = 30;
							}
							break;
						case 7:
							if (plattackt > Game_PlayerBorn.pfatborntime[plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 31;
							} else {
								anic = 32;
							}
							break;
						case 16:
							if (plattackt % 6 > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt % 6) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						break;
					case 29://ルビア
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 29;
							}
							break;
						case 7:
						case 10:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 30;
							}
							break;
						case 15:
							// Attack 15 uses the quarter steps and loop with 32, 31, 34 and 33,
							// like characters 2 and 13.
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn]) {
								anic = 32;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 >= plattackt) {
								anic = 32;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 2 >= plattackt) {
								anic = 31;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 3 >= plattackt) {
								anic = 34;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 33;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 5) {
								anic = 33;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 3) {
								anic = 34;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 1) {
								anic = 31;
							} else {
								anic = 32;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						// Only airborne attack 1 draws back hair here, though attack 2 still
						// shifts by 8 above.
						if ((plattackn == 1) && pljump == true) {
							kami = true;
						}
						break;
					case 30://マルグリット
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 5:
						case 7:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 29;
							} else {
								anic = 30;
							}
							break;
						case 10:
							// Attack 10 shows 31 above borntime, 19 at or below dietime, and 32 in
							// the window.
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn]) {
								anic = 31;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 32;
							}
							break;
						case 16:
							// Attack 16 ignores borntime and dietime and loops on (plattackt - 1)
							// % 8: 0-1 give 34, 2-3 give 33, 4-5 give 36, and 6-7 give 35. So
							// plattackt 1 shows 34, 3 shows 33, 5 shows 36, 7 shows 35, and 9
							// starts over.
							if ((plattackt - 1) % 8 > 5) {
								anic = 35;
							} else if ((plattackt - 1) % 8 > 3) {
								anic = 36;
							} else if ((plattackt - 1) % 8 > 1) {
								anic = 33;
							} else {
								anic = 34;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						break;
					case 31://プラチナ
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 29;
							} else {
								anic = 30;
							}
							break;
						case 7:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 31;
							} else {
								anic = 32;
							}
							break;
						case 10:
							// Attack 10 is the three-level ramp with 33, 36 and 37.
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2 || Game_PlayerBorn.pfatdietime [plid, plattackn] / 2 >= plattackt) {
								anic = 33;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 36;
							} else {
								anic = 37;
							}
							break;
						case 15:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 38;
							} else {
								anic = 39;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						break;
					case 32://グリム
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							// Attacks 2, 4, 5 and 26 all use the three-level ramp. Attack 2 has
							// its own outer frame 19; the others share 21 and 22 and differ only
							// in the window frame.
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2 || Game_PlayerBorn.pfatdietime [plid, plattackn] / 2 >= plattackt) {
								anic = 19;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 22;
							} else {
								anic = 23;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 24;
							} else {
								anic = 25;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2 || Game_PlayerBorn.pfatdietime [plid, plattackn] / 2 >= plattackt) {
								anic = 21;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 22;
							} else {
								anic = 26;
							}
							break;
						case 5:
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2 || Game_PlayerBorn.pfatdietime [plid, plattackn] / 2 >= plattackt) {
								anic = 21;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 22;
							} else {
								anic = 30;
							}
							break;
						case 7:
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2) {
								anic = 31;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 32;
							} else {
								anic = 33;
							}
							break;
						case 8:
							anic = 31;
							break;
						case 26:
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2 || Game_PlayerBorn.pfatdietime [plid, plattackn] / 2 >= plattackt) {
								anic = 21;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 22;
							} else {
								anic = 34;
							}
							break;
						case 16:
								// Attack 16 is the fixed frame 33, whatever the timer.
								anic = 33;
							break;
						}
						// 通常攻撃＆飛んでるとき
						if (plattackn == 1 && pljump == true) {
							// Only airborne attack 1 shifts, by 10, to 27 or 28. Attack 2 has an
							// aerial frame only for its window pose: 23 becomes 29, and its other
							// frames stay as they are.
							anic = anic + 10;
						}
						if (plattackn == 2 && anic == 23 && pljump == true) {
							anic = anic + 6;
						}
						break;
					case 34://ロレンス夢
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							// Attack 2 runs the quarter-step and eight-tick pattern with 20, 19,
							// 22 and 21, and shows 20 above borntime.
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn]) {
								anic = 20;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 >= plattackt) {
								anic = 20;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 2 >= plattackt) {
								anic = 19;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 3 >= plattackt) {
								anic = 22;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 5) {
								anic = 21;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 3) {
								anic = 22;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 1) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 4:
						case 10:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 25;
							} else {
								anic = 26;
							}
							break;
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn]) {
								anic = 20;
							} else if (2 >= plattackt) {
								// Attack 5 ignores dietime and steps at fixed values: 1-2 give 20,
								// 3-4 give 19, 5-6 give 22, and 7-8 give 21. From 9 up to
								// borntime, above borntime, and at zero and below, it shows 20.
								anic = 20;
							} else if (4 >= plattackt) {
								anic = 19;
							} else if (6 >= plattackt) {
								anic = 22;
							} else if (8 >= plattackt) {
								anic = 21;
							} else {
								anic = 20;
							}
							break;
						case 7:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 29;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 5) {
								anic = 30;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 3) {
								anic = 31;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 1) {
								anic = 32;
							} else {
								anic = 33;
							}
							break;
						case 15:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn]) {
								anic = 20;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 8 >= plattackt) {
								// Attack 15 steps through eighths of dietime, cycling 20, 19, 22,
								// 21 twice before the loop. With dietime 32, 1-4 give 20, 5-8 give
								// 19, 9-12 give 22, and 13-16 give 21; then 17-32 repeat the same
								// four.
								anic = 20;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 8 * 2 >= plattackt) {
								anic = 19;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 8 * 3 >= plattackt) {
								anic = 22;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 8 * 4 >= plattackt) {
								anic = 21;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 8 * 5 >= plattackt) {
								anic = 20;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 8 * 6 >= plattackt) {
								anic = 19;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 8 * 7 >= plattackt) {
								anic = 22;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 5) {
								anic = 21;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 3) {
								anic = 22;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 1) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if (plattackn == 1 && pljump == true) {
							anic = anic + 10;
						}
						// Back hair appears only for airborne attack 1, which also took the +10
						// shift.
						if (plattackn == 1 && pljump == true) {
							kami = true;
						}
						break;
					case 35://アウグスト夢
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 7:
							// Same pfatlength - 4 split as character 5. It shows 29 at both ends,
							// 30 between borntime and length - 4, and 31 in the window.
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - 4 || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 29;
							} else if (Game_PlayerBorn.pfatborntime [plid, plattackn] >= plattackt) {
								anic = 31;
							} else {
								anic = 30;
							}
							break;
						case 10:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 32;
							} else {
								anic = 33;
							}
							break;
						case 15:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 34;
							} else {
								anic = 35;
							}
							break;
						case 26:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 36;
							} else {
								anic = 37;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						break;
					case 36://新城夢
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
						case 5:
							// Attacks 2 and 5 use the three-level ramp with 19, 22 and 23.
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2 || Game_PlayerBorn.pfatdietime [plid, plattackn] / 2 >= plattackt) {
								anic = 19;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 22;
							} else {
								anic = 23;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 24;
							} else {
								anic = 25;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 26;
							} else {
								anic = 27;
							}
							break;
						case 10:
							// Attack 10 on the ground shows 7. In the air it runs the window test
							// with 8 and 31.
							if (!pljump) {
								anic = 7;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 8;
							} else {
								anic = 31;
							}
							break;
						case 13:
						case 15:
						case 24:
							// Attacks 13, 15 and 24 share the quarter-step and loop pattern with
							// 20, 19, 22 and 21.
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn]) {
								anic = 20;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 >= plattackt) {
								anic = 20;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 2 >= plattackt) {
								anic = 19;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 3 >= plattackt) {
								anic = 22;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 5) {
								anic = 21;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 3) {
								anic = 22;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 1) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if (plattackn == 1 && pljump == true) {
							// Airborne attack 1 shifts by 11 to 28 or 29, and airborne attack 2
							// moves only its window frame 23 to 30. In the hair pass, frames 19,
							// 21, 23 and 30 also select this character's alternate hair strands.
							anic = anic + 11;
						}
						if (plattackn == 2 && anic == 23 && pljump == true) {
							anic = anic + 7;
						}
						break;
					case 37://プラチナ夢
						switch (plattackn) {
						case 1:
						case 13:
						case 28:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
						case 5:
						case 30:
							// Attacks 4, 5 and 30 use the three-level ramp with 25, 26 and 27.
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2 || Game_PlayerBorn.pfatdietime [plid, plattackn] / 2 >= plattackt) {
								anic = 25;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 26;
							} else {
								anic = 27;
							}
							break;
						case 10:
							// Attack 10 on the ground shows 32. In the air it shows 33 or 34 by
							// the window test.
							if (!pljump) {
								anic = 32;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 33;
							} else {
								anic = 34;
							}
							break;
						case 29:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 35;
							} else {
								anic = 36;
							}
							break;
						case 16:
							if (plattackt % 6 > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt % 6) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							// An aerial shift of 11 for attacks 1 and 2: 17-20 become 28-31.
							anic = anic + 11;
						}
						break;
					case 38://グリム
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 7:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 29;
							} else {
								anic = 30;
							}
							break;
						case 12:
						case 13:
						case 14:
						case 15:
							// Attacks 12 to 15 share one pose pair, 31 and 32.
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 31;
							} else {
								anic = 32;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						break;
					case 39://ベイカー
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
						case 28:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
						case 13:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 5:
						case 29:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 29;
							} else {
								anic = 30;
							}
							break;
						case 7:
						case 10:
							// Attacks 7 and 10 split the stretch above borntime into thirds: the
							// top third shows 31 and the next shows 32. Then the window test gives
							// 33 outside, and inside the counter gives 35, 34, 37, 36 in pairs.
							// With length 45 and borntime 30, 41-45 gives 31, 36-40 gives 32, and
							// 31-35 gives 33.
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 3) {
								anic = 31;
							} else if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 3 * 2) {
								anic = 32;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 33;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 5) {
								anic = 36;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 3) {
								anic = 37;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 1) {
								anic = 34;
							} else {
								anic = 35;
							}
							break;
						case 15:
							// Attack 15 shows 31 above borntime. Quarters of dietime step 41, 40,
							// 39, 38, and the window loop repeats 41, 40, 39, 38 in pairs.
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn]) {
								anic = 31;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 >= plattackt) {
								anic = 41;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 2 >= plattackt) {
								anic = 40;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 3 >= plattackt) {
								anic = 39;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 38;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 5) {
								anic = 38;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 3) {
								anic = 39;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 1) {
								anic = 40;
							} else {
								anic = 41;
							}
							break;
						case 26:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 27;
							} else {
								anic = 42;
							}
							break;
						case 37:
							// Attack 37 ignores the timer: it shows 43 on the ground and 42 in the
							// air.
							if (!pljump) {
								anic = 43;
							} else {
								anic = 42;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						break;
					case 40://卯衣
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 29;
							} else {
								anic = 30;
							}
							break;
						case 7:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 31;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 1) > 1) {
								// Inside attack 7's window, a four-tick counter alternates in
								// pairs: counter values 0-1 show 33, and 2-3 show 32.
								anic = 32;
							} else {
								anic = 33;
							}
							break;
						case 10:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 34;
							} else {
								anic = 35;
							}
							break;
						case 15:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn]) {
								anic = 37;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 >= plattackt) {
								anic = 37;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 2 >= plattackt) {
								anic = 36;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 3 >= plattackt) {
								anic = 39;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 38;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 5) {
								anic = 38;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 3) {
								anic = 39;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 1) {
								anic = 36;
							} else {
								anic = 37;
							}
							break;
						case 26:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 27;
							} else {
								anic = 40;
							}
							break;
						case 37:
							// Attack 37 has no upper bound: it shows 34 at or below dietime and 35
							// above it.
							if (Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 34;
							} else {
								anic = 35;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							kami = true;
						}
						break;
					case 41://アンバー夢
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 29;
							} else {
								anic = 30;
							}
							break;
						case 7:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 31;
							} else {
								anic = 32;
							}
							break;
						case 10:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 31;
							} else {
								anic = 33;
							}
							break;
						case 15:
							// Attack 15 uses the quarter-step and loop pattern with 35, 34, 37 and
							// 36.
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn]) {
								anic = 35;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 >= plattackt) {
								anic = 35;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 2 >= plattackt) {
								anic = 34;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 3 >= plattackt) {
								anic = 37;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 36;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 5) {
								anic = 36;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 3) {
								anic = 37;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 1) {
								anic = 34;
							} else {
								anic = 35;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						break;
					case 42://ブルー夢
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 7:
							// Attack 7 on the ground shows 29. In the air, the window test picks
							// 30 or 31.
							if (!pljump) {
								anic = 29;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 30;
							} else {
								anic = 31;
							}
							break;
						case 9:
						case 10:
						case 11:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 32;
							} else {
								anic = 33;
							}
							break;
						case 16:
							// Attack 16 loops on (plattackt - 1) % 8 regardless of borntime: 0-1
							// give 35, 2-3 give 36, 4-5 give 35, and 6-7 give 34.
							if ((plattackt - 1) % 8 > 5) {
								anic = 34;
							} else if ((plattackt - 1) % 8 > 3) {
								anic = 35;
							} else if ((plattackt - 1) % 8 > 1) {
								anic = 36;
							} else {
								anic = 35;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							kami = true;
						}
						break;
					case 43://ベイカー夢
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							// Attacks 2 and 5 use the three-level ramp. Attacks 7, 10, 13 and 24
							// use the midpoint split with 32, 33 and 34, and attack 8 is fixed at
							// 32.
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2 || Game_PlayerBorn.pfatdietime [plid, plattackn] / 2 >= plattackt) {
								anic = 19;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 22;
							} else {
								anic = 23;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 24;
							} else {
								anic = 25;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 26;
							} else {
								anic = 27;
							}
							break;
						case 5:
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2 || Game_PlayerBorn.pfatdietime [plid, plattackn] / 2 >= plattackt) {
								anic = 21;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 22;
							} else {
								anic = 31;
							}
							break;
						case 7:
						case 10:
						case 13:
						case 24:
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2) {
								anic = 32;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 33;
							} else {
								anic = 34;
							}
							break;
						case 8:
							anic = 32;
							break;				
						}

                        // 通常攻撃＆飛んでるとき
                        if (plattackn == 1 && pljump == true) {
							// Same aerial rule as character 36: attack 1 shifts by 11, and attack
							// 2 moves only its window frame 23 to 30.
							anic = anic + 11;
						}
						if (plattackn == 2 && anic == 23 && pljump == true) {
							anic = anic + 7;
						}
						if (plattackn == 1 && pljump == true) {
							kami = true;
						}
						break;
					case 44://引きこもり
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 29;
							} else {
								anic = 30;
							}
							break;
						case 7:
							// Attacks 7 and 18 follow the midpoint split, like characters 0 and
							// 11.
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2) {
								anic = 31;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 32;
							} else {
								anic = 33;
							}
							break;
						case 18:
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2) {
								anic = 34;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 35;
							} else {
								anic = 36;
							}
							break;
						case 10:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 37;
							} else {
								anic = 38;
							}
							break;
						case 15:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 39;
							}
							break;
						case 16:
							if (plattackt % 6 > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt % 6) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						break;
					case 45://ドロテア青春
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 29;
							}
							break;
						case 7:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 30;
							} else {
								anic = 31;
							}
							break;
						case 12:
						case 13:
						case 14:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 32;
							} else {
								anic = 33;
							}
							break;
						case 15:
							// Attack 15 shows 19 outside the window. Inside, the counter gives 34,
							// 37, 36, 35 in pairs.
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 5) {
								anic = 35;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 3) {
								anic = 36;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 1) {
								anic = 37;
							} else {
								anic = 34;
							}
							break;
						case 37:
								// Attack 37 is the fixed frame 19.
								anic = 19;
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							kami = true;
						}
						break;
					case 46://ロレンス（別衣装）
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 29;
							} else {
								anic = 30;
							}
							break;
						case 7:
						case 10:
							// Attacks 7 and 10 use the midpoint split with 31, 32 and 33, and
							// attack 8 holds 31.
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2) {
								anic = 31;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 32;
							} else {
								anic = 33;
							}
							break;
							case 8:
								anic = 31;
							break;
								case 15:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 34;
							} else {
								anic = 35;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						break;
					case 47://リーゼロッテ水着
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 29;
							} else {
								anic = 30;
							}
							break;
						case 7:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 31;
							} else {
								anic = 32;
							}
							break;
						case 15:
							// Attack 15 shows 21 on the ground. In the air it shows 34 outside the
							// window and 33 inside.
							if (!pljump) {
								anic = 21;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 34;
							} else {
								anic = 33;
							}
							break;
						case 26:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 35;
							} else {
								anic = 33;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						break;
					case 48://マリアベルカ２（同期フルパワー）
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 29;
							}
							break;
						case 7:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 30;
							} else {
								anic = 31;
							}
							break;
						case 10:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime[plid, plattackn] >= plattackt) {
								anic = 32;
							} else {
								anic = 33;
							}
							break;
						// Attack 21 uses its own pair, 34/35, and attack 26 the pair 27/28.
						case 21:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 34;
							} else {
								anic = 35;
							}
							break;
						case 26:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 27;
							} else {
								anic = 28;
							}
							break;
						case 16:
							// Attack 16 loops on (plattackt - 1) % 8 alone: 0-1 give 37, 2-3 give
							// 38, 4-5 give 37, and 6-7 give 36.
							if ((plattackt - 1) % 8 > 5) {
								anic = 36;
							} else if ((plattackt - 1) % 8 > 3) {
								anic = 37;
							} else if ((plattackt - 1) % 8 > 1) {
								anic = 38;
							} else {
								anic = 37;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						break;
					case 49://ニュクス戦闘服
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 29;
							} else {
								anic = 30;
							}
							break;
						case 7:
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2) {
								anic = 31;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 32;
							} else {
								anic = 33;
							}
							break;
						case 15:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn]) {
								anic = 35;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 >= plattackt) {
								anic = 35;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 2 >= plattackt) {
								anic = 34;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 3 >= plattackt) {
								anic = 37;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 36;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 5) {
								anic = 36;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 3) {
								anic = 37;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 1) {
								anic = 34;
							} else {
								anic = 35;
							}
							break;
						case 26:
						case 37:
							// Attacks 26 and 37 use a four-level ramp in thirds. The top third
							// above borntime and the lowest third of dietime show 38, the next
							// thirds show 39, the rest outside the window shows 40, and the window
							// shows 35. With length 60, borntime 30 and dietime 15: 51-60 and 1-5
							// give 38, 41-50 and 6-10 give 39, 31-40 and 11-15 give 40, and 16-30
							// gives 35.
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 3 || Game_PlayerBorn.pfatdietime [plid, plattackn] / 3 >= plattackt) {
								anic = 38;
							} else if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 3 * 2 || Game_PlayerBorn.pfatdietime [plid, plattackn] / 3 * 2 >= plattackt) {
								anic = 39;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 40;
							} else {
								anic = 35;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						break;
					case 50://イザベラ着物
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
							case 3:
							// Attacks 3 and 4 keep 19 outside the window and have their own window
							// frames, 21 and 22.
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 21;
							}
							break;
							case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 22;
							}
							break;
							case 5:
							// Attacks 5 and 13 measure bands down from pfatborntime in steps of a
							// third of pfatlength - pfatborntime. The first test also catches
							// plattackt at or below dietime.
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn])/3 || Game_PlayerBorn.pfatdietime [plid, 5]>=plattackt) {
								anic = 19;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn])/3*2) {
								anic = 22;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn]) {
								anic = 20;
							} else {
								anic = 21;
							}
							break;
							case 7:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 27;
							}
							break;
						case 13:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 3 || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 3 * 2) {
								anic = 20;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn]) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 16:
							// Attack 16 loops on (plattackt - 1) % 8: 0-1 give 31, 2-3 give 30,
							// 4-5 give 29, and 6-7 give 28.
							if ((plattackt - 1) % 8 > 5) {
								anic = 28;
							} else if ((plattackt - 1) % 8 > 3) {
								anic = 29;
							} else if ((plattackt - 1) % 8 > 1) {
								anic = 30;
							} else {
								anic = 31;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							// This character's aerial frames sit 6 rows later. Airborne attack 1
							// shows 23 or 24, and attack 2 shows 25 or 26.
							anic = anic + 6;
						}
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							kami = true;
						}
						break;
					case 51://ルビア夢
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 7:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 29;
							} else {
								anic = 30;
							}
							break;
						case 13:
							// Attack 13 on the ground shows 7. In the air it shows 35 outside the
							// window, and inside the counter gives 34, 33, 32, 31 in pairs.
							if (!pljump) {
								anic = 7;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 35;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 5) {
								anic = 31;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 3) {
								anic = 32;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 1) {
								anic = 33;
							} else {
								anic = 34;
							}
							break;
						case 15:
							// Attack 15 uses the quarter-step and loop pattern with 37, 36, 39 and
							// 38.
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn]) {
								anic = 37;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 >= plattackt) {
								anic = 37;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 2 >= plattackt) {
								anic = 36;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 3 >= plattackt) {
								anic = 39;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 38;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 5) {
								anic = 38;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 3) {
								anic = 39;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 1) {
								anic = 36;
							} else {
								anic = 37;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						break;
					case 52://エルエル着物
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
						case 5:
							// Attacks 4 and 5 use the three-level ramp with 25, 26 and 27.
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2 || Game_PlayerBorn.pfatdietime [plid, plattackn] / 2 >= plattackt) {
								anic = 25;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 26;
							} else {
								anic = 27;
							}
							break;
						case 7:
							// Attack 7 shows 24 outside the window, and inside the counter gives
							// 24, 32, 26, 25 in pairs.
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 24;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 5) {
								anic = 25;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 3) {
								anic = 26;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 1) {
								anic = 32;
							} else {
								anic = 24;
							}
							break;
						case 10:
							// Outside the window, attack 10 shows 33 and attack 21 shows 34.
							// Inside the window, the eight-tick counter gives 36, 35, 38, 37 in
							// pairs.
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 33;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 >= plattackt) {
								anic = 36;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 2 >= plattackt) {
								anic = 35;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 3 >= plattackt) {
								anic = 38;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 37;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 5) {
								anic = 37;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 3) {
								anic = 38;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 1) {
								anic = 35;
							} else {
								anic = 36;
							}
							break;
						case 21:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 34;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 >= plattackt) {
								anic = 36;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 2 >= plattackt) {
								anic = 35;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 3 >= plattackt) {
								anic = 38;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 37;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 5) {
								anic = 37;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 3) {
								anic = 38;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 1) {
								anic = 35;
							} else {
								anic = 36;
							}
							break;
						case 15:
							// Attack 15 on the ground shows 21. In the air it shows 24 above
							// borntime or at 0 and below, 25 up to dietime / 2, 26 up to dietime,
							// and 39 in the window, the same layout as character 1's attack 13.
							if (!pljump) {
								anic = 21;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || 0 >= plattackt) {
								anic = 24;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 2 >= plattackt) {
								anic = 25;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 26;
							} else {
								anic = 39;
							}
							break;
						case 26:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 30;
							} else {
								anic = 31;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							// An aerial shift of 11 for attacks 1 and 2.
							anic = anic + 11;
						}
						break;
					case 53://結婚
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatlength [plid, plattackn] - (Game_PlayerBorn.pfatlength [plid, plattackn] - Game_PlayerBorn.pfatborntime [plid, plattackn]) / 2 || Game_PlayerBorn.pfatdietime [plid, plattackn] / 2 >= plattackt) {
								anic = 25;
							} else if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 26;
							} else {
								anic = 27;
							}
							break;
						case 5:
						case 7:
						case 10:
						case 13:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 32;
							} else {
								anic = 33;
							}
							break;
						case 16:
							// Attack 16 uses the six-tick repeating window with the same frames,
							// 32 and 33, as attacks 5, 7, 10 and 13.
							if (plattackt % 6 > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt % 6) {
								anic = 32;
							} else {
								anic = 33;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 11;
						}
						break;
					case 54://ネネーネ
						switch (plattackn) {
						case 1:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 17;
							} else {
								anic = 18;
							}
							break;
						case 2:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						case 3:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 21;
							} else {
								anic = 22;
							}
							break;
						case 4:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 23;
							} else {
								anic = 24;
							}
							break;
						case 5:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 29;
							} else {
								anic = 30;
							}
							break;
						case 7:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 31;
							} else {
								anic = 32;
							}
							break;
						case 18:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 33;
							} else {
								anic = 34;
							}
							break;
						case 10:
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 35;
							} else {
								anic = 36;
							}
							break;
						case 15:
							// Attack 15 uses the quarter-step and loop pattern with 38, 37, 40 and
							// 39.
							if (plattackt > Game_PlayerBorn.pfatborntime [plid, plattackn]) {
								anic = 38;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 >= plattackt) {
								anic = 38;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 2 >= plattackt) {
								anic = 37;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] / 4 * 3 >= plattackt) {
								anic = 40;
							} else if (Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt) {
								anic = 39;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 5) {
								anic = 39;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 3) {
								anic = 40;
							} else if ((plattackt - Game_PlayerBorn.pfatdietime [plid, plattackn] - 1) % (4 * 2) > 1) {
								anic = 37;
							} else {
								anic = 38;
							}
							break;
						case 16:
							// Attack 16 is a six-tick repeating window with 19 and 20.
							if (plattackt % 6 > Game_PlayerBorn.pfatborntime [plid, plattackn] || Game_PlayerBorn.pfatdietime [plid, plattackn] >= plattackt % 6) {
								anic = 19;
							} else {
								anic = 20;
							}
							break;
						}
						// 通常攻撃＆飛んでるとき
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							anic = anic + 8;
						}
						if ((plattackn == 1 || plattackn == 2) && pljump == true) {
							kami = true;
						}
						break;
					}
				} else if (1 <= pldamagen) {
					// Default damage poses: a miss shows 16, 2-5 a hurt pose, and 6 or more the
					// death pose 15.
					if (pldamagen < 2) {
						// MISS
						anic = 16;
					} else if (pldamagen < 6) {
						// Damage
						if (anic != 13 && anic != 14) {
							// The reroll guard is what holds one hurt pose: if anic is already 13
							// or 14 from the previous call, it stays; otherwise 13 or 14 is drawn.
							anic = Random.Range (13, 15);
						}
					} else {
						// 死亡
						anic = 15;
					}
				} else if (plsrec) {
					// クリア
					if (plhitstopt <= 0) {
						// The same eight-step clear flash as the two special characters, with the
						// sound at step 0 and the tint cycle on anit[3] / 2.
						anit [3] = (anit [3] + 1) % 8;
					} else if (anit[3] < 0) {
						anit [3] = 0;
					}
					if (anit [3] == 0) {
						soundM.sePlay (15, 0.075F * Title_ButtonCtrl.sevol);
					}
					anic = 1;
					anief = true;
					switch (anit [3] / 2) {
					case 0:
						aniec = Game_PlayerBorn.pfefcolor[plid];
						break;
					case 1:
					case 3:
						aniec = new Color ((1 + Game_PlayerBorn.pfefcolor[plid].r) / 2, (1 + Game_PlayerBorn.pfefcolor[plid].g) / 2, (1 + Game_PlayerBorn.pfefcolor[plid].b) / 2);
						break;
					case 2:
						aniec = new Color (1, 1, 1);
						break;
					}
					tatoflag [3] = true;
				} else if (plguard) {
					// ガード
					anic = 3;
				} else if (0 < pldashstt || 0 < pljumpstt) {
					// ドタキャン
					anic = 7;
				} else if (pljump == true) {
					// ジャンプ
					if (pldash == true) {
						// Jump poses: a dashing jump shows 10, the dash's first frame. Otherwise
						// vertical speed decides: 9 while |plcvy| is within 3 x pfjudash, and 8
						// beyond it. With pfjudash 0.5 the band is ±1.5, so plcvy 1 shows 9 and -4
						// shows 8.
						anic = 10;
					} else if (Mathf.Abs (plcvy) <= 3 * Game_PlayerBorn.pfjudash[plid]) {
						anic = 9;
					} else {
						anic = 8;
					}
					// Every default-branch jump asks for the back-hair overlay, and its strand
					// later follows plcvy.
					kami = true;
				} else if (pldash == true) {
					// ダッシュ
					if (plhitstopt <= 0) {
						anit [2] = (anit [2] + 1) % (Game_PlayerBorn.pfaframe[plid, 2] * 4);
					} else if (anit[2] < 0) {
						anit [2] = 0;
					}
					// The dash cycle shows frames 10, 11, 12, 11 by quarter of anit[2], the same
					// ping-pong as idle.
					switch (anit[2] / Game_PlayerBorn.pfaframe[plid, 2]) {
					case 0:
						anic = 10;
						break;
					case 1:
					case 3:
						anic = 11;
						break;
					case 2:
						anic = 12;
						break;
					}
					tatoflag [2] = true;
				} else if (plcvx != 0 || plcvz != 0) {
					// 移動
					if (plhitstopt <= 0) {
						// The walk counter, like the others, advances only outside hit-stop, so
						// hit-stop freezes the pose on its current frame.
						anit [1] = (anit [1] + 1) % (Game_PlayerBorn.pfaframe[plid, 1] * 4);
					} else if (anit[1] < 0) {
						anit [1] = 0;
					}
					// The walk cycle shows frames 4, 5, 6, 5.
					switch (anit[1] / Game_PlayerBorn.pfaframe[plid, 1]) {
					case 0:
						anic = 4;
						break;
					case 1:
					case 3:
						anic = 5;
						break;
					case 2:
						anic = 6;
						break;
					}
					tatoflag [1] = true;
				} else {
					// 待機
					if (plhitstopt <= 0) {
						anit [0] = (anit [0] + 1) % (Game_PlayerBorn.pfaframe[plid, 0] * 4);
					} else if (anit[0] < 0) {
						anit [0] = 0;
					}
					switch (anit[0] / Game_PlayerBorn.pfaframe[plid, 0]) {
					case 0:
						anic = 0;
						break;
					case 1:
					case 3:
						anic = 1;
						break;
					case 2:
						anic = 2;
						break;
					}
					tatoflag [0] = true;
				}
			}

			// Blink countdown, as for character 28.
			anit [4]--;
			if (anit [4] < 0) {
				anit [4] = Random.Range (180, 300);
			}

			// 髪
			switch (Game_PlayerBorn.plchara[plid]) {
			// Hair counters run only for characters 36 and 50. For 36, anit[5] counts 0-7, so
			// anit[5] / 4 later picks strand 0 or 1, each held for four steps.
			case 36: // 新城夢
				if (plhitstopt <= 0) {
					anit [5] = (anit [5] + 1) % (2 * 4);
				} else if (anit[5] < 0) {
					anit [5] = 0;
				}
				hairflag = true;
				break;
			case 50: // イザベラ着物
				if (plhitstopt <= 0) {
					// For 50, anit[5] counts 0-23, which gives six strand steps of four each, rows
					// 4-9 later. anit[6] counts 0-31 on every call outside hit-stop and drives the
					// two apron strips.
					anit [5] = (anit [5] + 1) % 24;
				} else if (anit[5] < 0) {
					anit [5] = 0;
				}
				hairflag = true;
				if (plhitstopt <= 0) {
					anit [6] = (anit [6] + 1) % 32;
				} else if (anit[6] < 0) {
					anit [6] = 0;
				}
				// The apron strip in slot 8 moves only when not guarding and plattackn is 0. The
				// strip in slot 9 also moves during attacks other than 7 and 16.
				if (!plguard && plattackn == 0) {
					hairflag2 [0] = true;
				}
				if (!plguard && plattackn != 7 && plattackn != 16) {
					hairflag2 [1] = true;
				}
				break;
			}
			break;
		}

		// The equality tests bind tighter than ^, so this is (hundreds digit of anic is odd) XOR
		// (plhoko is -1). A frame in 100-199 facing plhoko 1 mirrors, and the same frame facing -1
		// does not. The tables below always use anic % 100, so the hundreds digit only carries
		// this flip.
		rev = (anic / 100) % 2 == 1 ^ plhoko == -1;

		int k = 0;
		// Counters 0-3 belong to idle, walk, dash and clear. Any counter not marked in tatoflag
		// this call is parked at -1, so its loop restarts at step 0 next time.
		for (; k<4; k++) {
			if (!tatoflag [k]) {
				anit [k] = -1;
			}
		}

		// Mirroring is done by turning plTR 180 degrees about the y axis, not by sprite flips.
		if (rev) {
			plTR.localRotation = Quaternion.Euler(0, 180, 0);
		} else {
			plTR.localRotation = Quaternion.Euler(0, 0, 0);
		}

		// Lays out 16 parts from row anic % 100. Rig entry k is the front sprite from Chr[0, ...],
		// and entry k + 16 is its partner from Chr[1, ...] in the same place.
		for (k=0; k<16; k++) {
			// A part number of -1 hides the part. Both sprites get nullChr and a zero transform.
			if (chrlist_na[anic % 100, k] == -1) {
				// 表
				plcSR [k].sprite = nullChr;
				plcTR [k].localRotation = Quaternion.Euler (0, 0, 0);
				plcTR [k].localPosition = new Vector3 (0, 0, 0);
				plcSR [k].sortingOrder = 0;
				// 裏
				plcSR [k + 16].sprite = nullChr;
				plcTR [k + 16].localRotation = Quaternion.Euler (0, 0, 0);
				plcTR [k + 16].localPosition = new Vector3 (0, 0, 0);
				plcSR [k + 16].sortingOrder = 0;
				// Resetting the back sprite to white removes any tint aniec left on a slot that is
				// now empty.
				plcSR [k + 16].color = new Color (1, 1, 1);
			} else {
				// 表
				plcSR [k].sprite = Chr [0, chrlist_na[anic % 100, k], chrlist_nb[anic % 100, k]];
				// Flip flags are stored as 1 for flipped. Any other value leaves that axis
				// unflipped.
				plcSR [k].flipX = chrlist_rx[anic % 100, k] == 1;
				plcSR [k].flipY = chrlist_ry[anic % 100, k] == 1;
				// Rotation is stored in quarter turns, so 1 means 90 degrees. Position is stored
				// in units of 0.005, so an offset of 40 becomes 0.2 local units.
				plcTR [k].localRotation = Quaternion.Euler (0, 0, chrlist_rz[anic % 100, k] * 90);
				plcTR [k].localPosition = new Vector3 (chrlist_px[anic % 100, k] * 0.005F, chrlist_py[anic % 100, k] * 0.005F, 0);
				// Depth becomes sortingOrder 20 - pz: pz 5 sorts at 15 and pz -10 at 30, so a
				// lower pz draws in front.
				plcSR [k].sortingOrder = 40 - (chrlist_pz [anic % 100, k] + 20);
				// 裏
				plcSR [k + 16].sprite = Chr [1, chrlist_na[anic % 100, k], chrlist_nb[anic % 100, k]];
				// The back sprite copies the front sprite's flips and rotation, read back just
				// after they are written, so these lines must follow the front-sprite assignments.
				plcSR [k + 16].flipX = plcSR [k].flipX;
				plcSR [k + 16].flipY = plcSR [k].flipY;
				plcTR [k + 16].localRotation = plcTR [k].localRotation;
				plcTR [k + 16].localPosition = new Vector3 (chrlist_px[anic % 100, k] * 0.005F, chrlist_py[anic % 100, k] * 0.005F, 0);
				// During the clear flash (anief), every back sprite sorts at 40, above every front
				// sprite whose pz is above -20. Otherwise back sprites sort at 0.
				if (anief) {
					plcSR [k + 16].sortingOrder = 40;
				} else {
					plcSR [k + 16].sortingOrder = 0;
				}
				// aniec, set from the line colour or the clear flash, tints only the back sprites.
				plcSR [k + 16].color = aniec;
			}
		}
		// The blink shows while the countdown is 0-2, which is three calls per cycle, and touches
		// only slot 0.
		if (0 <= anit [4] && anit [4] < 3) {
			// 瞬き
			slot = 0;
			// If the table places sheet part 0, variant 0 in slot 0, the blink swaps in variant 1.
			if (chrlist_na [anic % 100, slot] == 0 && chrlist_nb [anic % 100, slot] == 0) { // 顔なら
				plcSR [slot].sprite = Chr [0, 0, 1];
			}
			// The reverse swap from variant 1 to 0. Both tests read the table, not the sprite just
			// assigned, so at most one of them fires.
			if (chrlist_na [anic % 100, slot] == 0 && chrlist_nb [anic % 100, slot] == 1) { // 目なら
				plcSR [slot].sprite = Chr [0, 0, 0];
			}
		}
		// The back-hair overlay writes slot 7 for character 26 and slot 6 for all others,
		// replacing what the frame table put there.
		if (kami == true) {
			// 後ろ髪
			if (Game_PlayerBorn.plchara[plid] == 26) { // イザベラ
				slot = 7;
			} else { // イザベラ以外
				slot = 6;
			}
			// hairtype picks a strand by vertical speed against 3 x pfjudash: 1 above it, 2 within
			// ±that value, and 3 below it. With pfjudash 0.5, plcvy 2 gives 1, 0 gives 2, and -2
			// gives 3.
			if (plcvy > 3 * Game_PlayerBorn.pfjudash[plid]) {
				hairtype = 1;
			} else if (plcvy >= -3 * Game_PlayerBorn.pfjudash[plid]) {
				hairtype = 2;
			} else {
				hairtype = 3;
			}
			// 表
			plcSR [slot].sprite = Chr [0, hairlist_na [hairtype%100], hairlist_nb[hairtype%100]];
			// Flips and rotation come from the hairlist row rather than the frame table, with the
			// same 1-means-flipped and quarter-turn rules.
			plcSR [slot].flipX = hairlist_rx [hairtype%100] == 1;
			plcSR [slot].flipY = hairlist_ry [hairtype%100] == 1;
			plcTR [slot].localRotation = Quaternion.Euler (0, 0, hairlist_rz [hairtype%100] * 90);
			// The strand is docked to another part. Its position is that part's table position in
			// this frame (part hairlist_dock[hairtype]) plus the strand's own offset, scaled by
			// 0.005, so it moves with that part between frames.
			plcTR [slot].localPosition = new Vector3 (((float)chrlist_px[anic % 100, hairlist_dock[hairtype]] + (float)hairlist_px[hairtype%100]) * 0.005F, ((float)chrlist_py[anic % 100, hairlist_dock[hairtype]] + (float)hairlist_py[hairtype%100]) * 0.005F, 0);
			plcSR [slot].sortingOrder = 40 - (hairlist_pz [hairtype%100] + 20);
			// 裏
			plcSR [slot + 16].sprite = Chr [1, hairlist_na [hairtype%100], hairlist_nb[hairtype%100]];
			// The back copy follows the rules of the main pass: the same flips, rotation and
			// position, tinted by aniec, and raised to 40 only while anief is set.
			plcSR [slot + 16].flipX = plcSR [slot].flipX;
			plcSR [slot + 16].flipY = plcSR [slot].flipY;
			plcTR [slot + 16].localRotation = plcTR [slot].localRotation;
			plcTR [slot + 16].localPosition = new Vector3 (((float)chrlist_px[anic % 100, hairlist_dock[hairtype]] + (float)hairlist_px[hairtype%100]) * 0.005F, ((float)chrlist_py[anic % 100, hairlist_dock[hairtype]] + (float)hairlist_py[hairtype%100]) * 0.005F, 0);
			if (anief) {
				plcSR [slot + 16].sortingOrder = 40;
			} else {
				plcSR [slot + 16].sortingOrder = 0;
			}
			plcSR [slot + 16].color = aniec;
		}
		// Swaying hair replaces sprites, flips and rotations only. Positions stay where the frame
		// table put them.
		if (hairflag == true) {
			// 髪
			switch (Game_PlayerBorn.plchara[plid]) {
			case 36:
				// For character 36, frames 19, 21, 23 and 30 use strands 2-3 instead of 0-1. With
				// anit[5] at 5 and anic 19, hairtype is 5 / 4 + 2 = 3.
				if (anic == 19 || anic == 21 || anic == 23 || anic == 30) {
					hairtype = anit [5] / 4 + 2;
				} else {
					hairtype = anit [5] / 4;
				}
				// Slots 6 and 7 both get the same strand.
				for (slot = 6; slot < 8; slot++) {
					plcSR [slot].sprite = Chr [0, hairlist_na[hairtype%100], hairlist_nb[hairtype%100]];
					plcSR [slot].flipX = hairlist_rx[hairtype%100] == 1;
					plcSR [slot].flipY = hairlist_ry[hairtype%100] == 1;
					plcTR [slot].localRotation = Quaternion.Euler (0, 0, hairlist_rz[hairtype%100] * 90);
					// 裏
					plcSR [slot + 16].sprite = Chr [1, hairlist_na[hairtype%100], hairlist_nb[hairtype%100]];
					plcSR [slot + 16].flipX = plcSR [slot].flipX;
					plcSR [slot + 16].flipY = plcSR [slot].flipY;
					plcTR [slot + 16].localRotation = plcTR [slot].localRotation;
				}
				break;
			case 50:
				// For character 50, hairtype runs 4-9 and is written to slots 8 and 9. The apron
				// pass below then positions those two slots.
				hairtype = anit [5] / 4 + 4;
				for (slot = 8; slot < 10; slot++) {
					plcSR [slot].sprite = Chr [0, hairlist_na[hairtype%100], hairlist_nb[hairtype%100]];
					plcSR [slot].flipX = hairlist_rx[hairtype%100] == 1;
					plcSR [slot].flipY = hairlist_ry[hairtype%100] == 1;
					plcTR [slot].localRotation = Quaternion.Euler (0, 0, hairlist_rz[hairtype%100] * 90);
					// 裏
					plcSR [slot + 16].sprite = Chr [1, hairlist_na[hairtype%100], hairlist_nb[hairtype%100]];
					plcSR [slot + 16].flipX = plcSR [slot].flipX;
					plcSR [slot + 16].flipY = plcSR [slot].flipY;
					plcTR [slot + 16].localRotation = plcTR [slot].localRotation;
				}
				break;
			}
		} else {
			// No hair this call, so the hair counter is parked at -1 and restarts at 0.
			anit [5] = -1;
		}

		if (hairflag2 [0]) {
			// 前掛け_
			slot = 8;
			// Apron strip in slot 8: anit[6] / 2 + 4 walks rows 4-19 of the hairlist tables,
			// moving to a new row every two steps of the 32-step counter.
			hairtype = anit [6] / 2 + 4;
			// Only position and depth change here; the sprite stays as the hair pass or the frame
			// table set it. The position docks to another part, as the back hair does.
			plcTR [slot].localPosition = new Vector3 (((float)chrlist_px[anic % 100, hairlist_dock[hairtype]] + (float)hairlist_px[hairtype%100]) * 0.005F, ((float)chrlist_py[anic % 100, hairlist_dock[hairtype]] + (float)hairlist_py[hairtype%100]) * 0.005F, 0);
			// Depth uses the same 20 - pz rule as the main pass, with pz from the hairlist row.
			plcSR [slot].sortingOrder = 40 - (hairlist_pz [hairtype%100] + 20);
			// 前掛け_裏
			plcTR [slot + 16].localPosition = new Vector3 (((float)chrlist_px[anic % 100, hairlist_dock[hairtype]] + (float)hairlist_px[hairtype%100]) * 0.005F, ((float)chrlist_py[anic % 100, hairlist_dock[hairtype]] + (float)hairlist_py[hairtype%100]) * 0.005F, 0);
			if (anief) {
				plcSR [slot + 16].sortingOrder = 40;
			} else {
				plcSR [slot + 16].sortingOrder = 0;
			}
			plcSR [slot + 16].color = aniec;
		}
		// 前掛け
		if (hairflag2 [1]) {
			slot = 9;
			// The strip in slot 9 runs half a cycle apart: the +8 and % 16 shift its row by eight.
			// With anit[6] at 0, slot 8 uses row 4 and slot 9 row 12. At 20, slot 8 uses row 14,
			// and slot 9 uses (10 + 8) % 16 + 4 = 6.
			hairtype = (anit [6] / 2 + 8) % 16 + 4;
			plcTR [slot].localPosition = new Vector3 (((float)chrlist_px[anic % 100, hairlist_dock[hairtype]] + (float)hairlist_px[hairtype%100]) * 0.005F, ((float)chrlist_py[anic % 100, hairlist_dock[hairtype]] + (float)hairlist_py[hairtype%100]) * 0.005F, 0);
			plcSR [slot].sortingOrder = 40 - (hairlist_pz [hairtype%100] + 20);
			// 前掛け_裏
			plcTR [slot + 16].localPosition = new Vector3 (((float)chrlist_px[anic % 100, hairlist_dock[hairtype]] + (float)hairlist_px[hairtype%100]) * 0.005F, ((float)chrlist_py[anic % 100, hairlist_dock[hairtype]] + (float)hairlist_py[hairtype%100]) * 0.005F, 0);
			if (anief) {
				plcSR [slot + 16].sortingOrder = 40;
			} else {
				plcSR [slot + 16].sortingOrder = 0;
			}
			plcSR [slot + 16].color = aniec;
		}
		// With both strips idle, the apron counter is parked at -1, so its cycle restarts from row
		// 4 next time.
		if (hairflag2 [0] == false && hairflag2 [1] == false) {
			anit [6] = -1;
		}
	}
}
