/*
 * Sets a fighter's jump velocity and runs one step of computer control for this fighter per call.
 * PlayerPl_JumpVec reads the left and right buttons of the fighter's controller and writes plcvx,
 * plcvy and plcvz, using a different height table when pljump is already true. PlayerCp first
 * swaps a dead target for the next living opponent. It then uses PlayerCP_AttackSelect's
 * allowed-move array and the target's state (damage, attack timing, guard) to roll an attack, a
 * charge or a throw. Finally it jumps to CP_Walk, which picks and applies a movement plan kept
 * across calls in cpwalk, cpwalkt and cpwalkpx/pz.
 */
using UnityEngine;

public partial class Game_PlayerCtrl : MonoBehaviour
{

  public void PlayerPl_JumpVec()
  {

    // When pljump is false, the jump height comes from pfjuheight. The else branch runs while
    // pljump is already true and uses pfajheight. The two branches differ only in that height
    // table.
    if (pljump == false)
    {
      pljump = true;

      // Button slots 2 and 3 of the controller mapped by plctrl pick left (negative x) or right.
      // Left wins when both are held, and neither button gives a straight vertical jump.
      if (Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 0, 2] == true)
      {
        plcvx = -Game_PlayerBorn.pfwaspeed[plid];
        // With plmoves > 0 the horizontal speed drops to two thirds, e.g. pfwaspeed 6 gives -4.
        // Every walk velocity below uses the same scaling.
        if (plmoves > 0) { plcvx = plcvx / 3.0f * 2.0f; }
      }
      else if (Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 0, 3] == true)
      {
        plcvx = Game_PlayerBorn.pfwaspeed[plid];
        if (plmoves > 0) { plcvx = plcvx / 3.0f * 2.0f; }
      }
      else
      {
        plcvx = 0.0f;
      }
      // Vertical speed is the height value times pfjudash, and z is zeroed so the jump has no
      // depth drift.
      plcvy = Game_PlayerBorn.pfjuheight[plid] * Game_PlayerBorn.pfjudash[plid];
      plcvz = 0.0f;

    }
    else
    {
      pljump = true;

      if (Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 0, 2] == true)
      {
        plcvx = -Game_PlayerBorn.pfwaspeed[plid];
        if (plmoves > 0) { plcvx = plcvx / 3.0f * 2.0f; }
      }
      else if (Game_GetButton.btn[Game_PlayerBorn.plctrl[plid], 0, 3] == true)
      {
        plcvx = Game_PlayerBorn.pfwaspeed[plid];
        if (plmoves > 0) { plcvx = plcvx / 3.0f * 2.0f; }
      }
      else
      {
        plcvx = 0.0f;
      }

      // Same horizontal rule as the first branch; only the height table changes.
      plcvy = Game_PlayerBorn.pfajheight[plid] * Game_PlayerBorn.pfjudash[plid];
      plcvz = 0.0f;

    }

  }

  ////////
  //逐次//
  ////////

  public void PlayerCp()
  {

    // target walks the player slots, while roll and move are reused by every random choice below.
    int target = 0;
    int roll = 0;
    int move = 0;

    // Filled by PlayerCP_AttackSelect before use; the returned array must reach index 40,
    // because moves up to 40 are looked up in it.
    bool[] allowed;

    /***********
    　索敵開始
    ***********/

    if (cptarget != -1 && plpOB.plList[cptarget].GetDie() == true)
    {
      // The search starts at the dead target and steps cyclically through Game_FinishJudge.plcpc
      // slots, stopping at the first living slot that is not this player. A cptarget of -1 skips
      // both the search and everything after it.
      target = cptarget;

      if (Game_FinishJudge.teamf == true)
      {
        // In team mode the partners are slot pairs: an even plid skips plid and plid+1, an odd one
        // skips plid-1 and plid. Example: plid 2, dead cptarget 0, four slots: slot 1 is tried
        // first, slots 2 and 3 are skipped, then the loop is back at 0.
        if (plid % 2 == 0)
        {
          do
          {
            target = (target + 1) % Game_FinishJudge.plcpc;
            if (target != plid && target != plid + 1
                && plpOB.plList[target].GetDie() == false) { break; }
          } while (target != cptarget);
        }
        else
        {
          do
          {
            target = (target + 1) % Game_FinishJudge.plcpc;
            if (target != plid - 1 && target != plid
                && plpOB.plList[target].GetDie() == false) { break; }
          } while (target != cptarget);
        }
      }
      else
      {
        do
        {
          target = (target + 1) % Game_FinishJudge.plcpc;
          if (target != plid
              && plpOB.plList[target].GetDie() == false) { break; }
        } while (target != cptarget);
      }

      // Coming back to cptarget means no living opponent was found, since cptarget itself fails
      // the alive check. -1 then skips the attack and walk logic below.
      if (target == cptarget)
      {
        cptarget = -1;
      }
      else
      {
        cptarget = target;
      }
    }

    /***************
    　攻撃選択開始
    ***************/

    if (cptarget != -1)
    {

      // allowed[n] says whether move n may be used now. Every do-while below rerolls until it
      // finds an allowed move or draws -1.
      allowed = PlayerCP_AttackSelect();

      /*****************
      　防御/溜め動作
      *****************/

      if (plguardb > 0)
      {
        // Guard break cancels charging. Below maximum skill, charging continues only while move 39
        // stays allowed; at or above pfskillm it stops.
        plsrec = false;
      }
      else if (Game_PlayerBorn.plskill[plid] < Game_PlayerBorn.pfskillm[plid])
      {
        if (plsrec == true && allowed[39] == false) { plsrec = false; }
      }
      else
      {
        plsrec = false;
      }

      // plguard follows plguardstt on every call, so the guard state comes from that timer.
      // Choosing move 39 below forces it back to false.
      plguard = plguardstt > 0;

      /**********************
      　attack時の攻撃選択
      **********************/

      if (plpOB.plList[cptarget].GetDamageNum() == 1
          || plpOB.plList[cptarget].GetDamageNum() == 9)
      {

        // Random.Range with ints excludes its upper bound, and only values below 20 act. At
        // comlevel 0 that is 20 of 370 values, at comlevel 3 it is 20 of 100.
        roll = UnityEngine.Random.Range(0, 20 + (350 - Title_ButtonCtrl.comlevel * 90));

        // Acting also needs the fighter idle: no dash, step, jump, air or guard timers running, no
        // charge, no damage, and plattackn below 5.
        if (roll < 20 && pldash == false && pldashstt <= 0 && plbstep == false && plbstepstt <= 0
            && pljumpstt <= 0 && plairdt <= 0 && plattackn < 5 && plguardstt <= 0 && plsrec == false
            && pldamagen == 0)
        {

          do
          {
            // Range(-1, 10) yields -1..9. -1 ends the loop with no action, 0..4 pick move 39 and
            // 5..9 pick move 40; a pick that allowed rejects is rerolled.
            roll = UnityEngine.Random.Range(-1, 10);

            if (roll < 5)
            {
              move = 39;
            }
            else
            {
              move = 40;
            }
          } while (roll != -1 && allowed[move] == false);

          if (roll != -1)
          {
            //溜め
            if (move == 39)
            {
              // Move 39 resets anit[2], drops the guard and sets plsrec. The block above keeps or
              // clears plsrec on later calls.
              anit[2] = 0;

              plguard = false;
              plsrec = true;
            }
            //無敵
            else if (move == 40)
            {

              // This makes the fighter face the target. Mathf.Sign returns 1 for 0, so a target at
              // the same x counts as being to the right.
              plhoko = (int)Mathf.Sign(plpOB.plList[cptarget].GetPos().x - plx);

              CancelSkill();

              // The attack number for move 40 depends on the character id, and id 43 picks 8 or 10
              // with equal odds.
              switch (Game_PlayerBorn.plchara[plid])
              {

                case 0://ガキ
                case 3://オッサン
                case 11://女剣士
                case 14://骸骨剣士
                case 24://ライド
                case 32://ナルコレプシー
                case 46://ブリキの骸骨剣士
                  plattackn = 8;
                  break;
                case 30:
                  plattackn = 10;
                  break;
                case 42:
                  plattackn = 16;
                  break;

                case 43://女骸骨ハルバード
                  if (UnityEngine.Random.Range(0, 2) == 0)
                  {
                    plattackn = 8;
                  }
                  else
                  {
                    plattackn = 10;
                  }
                  break;

              }

              // Length and fall-guard values come from the per-player tables at plattackn.
              // plattackid cycles through 0..31 (31 wraps to 0), so each new attack gets an id
              // different from the previous one.
              plattackt = Game_PlayerBorn.pfatlength[plid, plattackn];
              plattackfg = Game_PlayerBorn.pfatfallguard[plid, plattackn];
              plattackid = (plattackid + 1) % 32;
            }
          }
        }
      }

      /***********************************************
      　弾き出し時の有利展開の選択//（安易な無敵を回避）
      ***********************************************/
      else if (2 <= plpOB.plList[cptarget].GetDamageNum() && plpOB.plList[cptarget].GetDamageNum() < 9
               || (plpOB.plList[cptarget].GetAttackNum() != 0
                   && Game_PlayerBorn.pfatdietime[cptarget, plpOB.plList[cptarget].GetAttackNum()] + 2 >= plpOB.plList[cptarget].GetAttackTime()
                   && 2 < plpOB.plList[cptarget].GetAttackTime())
               || (plpOB.plList[cptarget].GetDashStandTime() > 2
                   || plpOB.plList[cptarget].GetSkillRecover() == true))
      {

        // This branch runs when the target is in damage states 2..8, or close to the end of an
        // attack (its pfatdietime + 2 has reached its attack time, which is above 2), or standing
        // after a dash for more than 2, or recovering skill. The idle gate is the same as above.
        roll = UnityEngine.Random.Range(0, 20 + (350 - Title_ButtonCtrl.comlevel * 90));

        if (roll < 20 && pldash == false && pldashstt <= 0 && plbstep == false && plbstepstt <= 0
            && pljumpstt <= 0 && plairdt <= 0 && plattackn < 5 && plguardstt <= 0 && plsrec == false
            && pldamagen == 0)
        {

          do
          {
            // The weighted table over -1..319 works like this: 0..149 give moves 2..4 (50 values
            // each), 150..199 the throw 5, 200..309 moves 6..16 (10 each), 310..314 move 39 and
            // 315..319 move 40. -1 ends the loop with no action.
            roll = UnityEngine.Random.Range(-1, 320);

            //弱１
            if (roll < 0)
            {
              move = 1;
            }
            //弱２
            else if (roll < 150)
            {
              // For example roll = 120 gives 120/50 + 2 = 4.
              move = (roll / 50) + 2;
              if (pljump == true) { move = 2; }
            }
            //投げ
            else if (roll < (150 + 50))
            {
              move = 5;
              if (pljump == true) { move = 2; }
            }
            //弱強
            else if (roll < (150 + 50 + 110))
            {
              // For example roll = 235 gives (235-200)/10 + 6 = 9, and in the air 9 + 11 = 20, so
              // the air versions are moves 17..27.
              move = ((roll - 150 - 50) / 10) + 6;
              if (pljump == true) { move += (17 - 6); }
            }
            //溜め
            else if (roll < (150 + 50 + 110 + 5))
            {
              move = 39;
            }
            //無敵
            else
            {
              move = 40;
            }
          } while (roll != -1 && allowed[move] == false);

          //思考開始
          if (roll != -1)
          {

            //溜め
            if (move == 39)
            {
              anit[2] = 0;

              plguard = false;
              plsrec = true;
            }
            //無敵
            else if (move == 40)
            {

              plhoko = (int)Mathf.Sign(plpOB.plList[cptarget].GetPos().x - plx);

              CancelSkill();

              switch (Game_PlayerBorn.plchara[plid])
              {

                case 0://ガキ
                case 3://オッサン
                case 11://女剣士
                case 14://骸骨剣士
                case 24://ライド
                case 32://ナルコレプシー
                case 46://ブリキの骸骨剣士
                  plattackn = 8;
                  break;
                case 30://ドリュー
                  plattackn = 10;
                  break;
                case 42://掟破りのガキ
                  plattackn = 16;
                  break;

                case 43://女骸骨ハルバード
                  if (UnityEngine.Random.Range(0, 2) == 0)
                  {
                    plattackn = 8;
                  }
                  else
                  {
                    plattackn = 10;
                  }
                  break;

              }

              plattackt = Game_PlayerBorn.pfatlength[plid, plattackn];
              plattackfg = Game_PlayerBorn.pfatfallguard[plid, plattackn];
              plattackid = (plattackid + 1) % 32;

            }
            //技
            else
            {

              //投げ
              if (move == 5)
              {
                // The throw calls HitThrow on the target with this player's id first, then sets up
                // move 5 like any other attack.
                plpOB.plList[cptarget].HitThrow(plid);
              }

              plhoko = (int)Mathf.Sign(plpOB.plList[cptarget].GetPos().x - plx);

              CancelSkill();

              // plattackn takes the rolled move directly, so pfatlength and pfatfallguard need
              // entries for every move these tables can produce.
              plattackn = move;
              plattackt = Game_PlayerBorn.pfatlength[plid, plattackn];
              plattackfg = Game_PlayerBorn.pfatfallguard[plid, plattackn];
              plattackid = (plattackid + 1) % 32;
            }
          }
        }
      }

      /*******************
      　戦闘行動(ガード)
      *******************/
      else if (plpOB.plList[cptarget].GetGuard() == true)
      {

        // When the target guards, one roll splits three ways: below 5 attacks, 5..104 tries a
        // throw, and anything higher only walks. At comlevel 3 the range is 265 values, giving 5
        // attack and 100 throw chances.
        roll = UnityEngine.Random.Range(0, 105 + (700 - Title_ButtonCtrl.comlevel * 180));


        /**********
        　攻撃
        **********/
        if (roll < 5)
        {

          // This is the inverse of the idle test used in the other branches, so any busy state
          // skips the attack.
          if (pldash == true || pldashstt > 0 || plbstep == true || plbstepstt > 0
              || pljumpstt > 0 || plairdt > 0 || plattackn >= 5 || plguardstt > 0
              || plsrec == true || pldamagen != 0)
          {
            // The goto leaves the attack choice but still runs the movement logic at CP_Walk.
            goto CP_Walk;
          }

          do
          {
            // The table over -1..414 maps 0..99 to move 1, 100..249 to moves 2..4, 250..299 to the
            // throw, 300..409 to moves 6..16 and 410..414 to move 39. -1 ends the loop.
            roll = UnityEngine.Random.Range(-1, 415);

            //弱１
            if (roll < 100)
            {
              move = 1;
            }
            //弱２
            else if (roll < (100 + 150))
            {
              // For example roll = 210 gives (210-100)/50 + 2 = 4.
              move = (roll - 100) / 50 + 2;
              if (pljump == true) { move = 2; }
            }
            //投げ
            else if (roll < (100 + 150 + 50))
            {
              move = 5;
              if (pljump == true) { move = 2; }
            }
            //弱強
            else if (roll < (100 + 150 + 50 + 110))
            {
              // For example roll = 345 gives (345-300)/10 + 6 = 10.
              move = ((roll - 100 - 150 - 50) / 10) + 6;
              if (pljump == true) { move += (17 - 6); }
            }
            //溜め
            else if (roll < (100 + 150 + 50 + 110 + 5))
            {
              move = 39;
            }
            //無敵
            else
            {
              move = 40;
            }
          } while (roll != -1 && allowed[move] == false);

          //思考開始
          if (roll != -1)
          {

            //溜め
            if (move == 39)
            {
              anit[2] = 0;
              plguard = false;
              plsrec = true;
            }
            //無敵
            else if (move == 40)
            {
              plhoko = (int)Mathf.Sign(plpOB.plList[cptarget].GetPos().x - plx);
              CancelSkill();
              switch (Game_PlayerBorn.plchara[plid])
              {
                case 0:
                case 3:
                case 11:
                case 14:
                case 24:
                case 32:
                case 46:
                  plattackn = 8;
                  break;
                case 30:
                  plattackn = 10;
                  break;
                case 42:
                  plattackn = 16;
                  break;
                case 43:
                  if (UnityEngine.Random.Range(0, 2) == 0)
                  { plattackn = 8; }
                  else { plattackn = 10; }
                  break;
              }
              plattackt = Game_PlayerBorn.pfatlength[plid, plattackn];
              plattackfg = Game_PlayerBorn.pfatfallguard[plid, plattackn];
              plattackid = (plattackid + 1) % 32;
            }
            //技
            else
            {

              //投げ
              if (move == 5)
              {
                plpOB.plList[cptarget].HitThrow(plid);
              }

              plhoko = (int)Mathf.Sign(plpOB.plList[cptarget].GetPos().x - plx);

              CancelSkill();

              plattackn = move;
              plattackt = Game_PlayerBorn.pfatlength[plid, plattackn];
              plattackfg = Game_PlayerBorn.pfatfallguard[plid, plattackn];
              plattackid = (plattackid + 1) % 32;

            }
          }
        }
        /**************
        　投げ警戒防御
        **************/
        else if (roll < 105)
        {
          // The listed ids try move 13 and then the normal throw 5 on the ground, and move 24 in
          // the air. Each throw needs the fighter idle with plattackn 0, the matching throwok row
          // set for the target, and the target undamaged with no reversal time. It also needs the
          // move to exist (pfatlength > 0) and plskill to cover its pfatcost.
          switch (Game_PlayerBorn.plchara[plid])
          {

            //ガード投げを持つキャラ
            case 4://魔女
            case 15://淫魔
            case 36://リアカリィ
            case 43://女骸骨ハルバード
            case 50://出来損ないのゾンビ
              if (pljump == false)
              {
                //空廊防止投げ
                if (pldash == false && pldashstt <= 0 && plbstep == false && plbstepstt <= 0
                    && pljumpstt <= 0 && plairdt <= 0 && plattackn == 0 && plguardstt <= 0 && plsrec == false
                    && pldamagen == 0
                    && throwok[1, cptarget] == true
                    && plpOB.plList[cptarget].GetDamageNum() == 0
                    && plpOB.plList[cptarget].GetReversalTime() <= 0
                    && Game_PlayerBorn.pfatlength[plid, 13] > 0
                    && Game_PlayerBorn.pfatcost[plid, 13] <= Game_PlayerBorn.plskill[plid])
                {

                  //求め
                  CancelSkill();

                  // Once move 13 is set, plattackn is no longer 0. The normal-throw check below
                  // therefore jumps to CP_Walk, and only one throw starts.
                  plattackn = 13;
                  plattackt = Game_PlayerBorn.pfatlength[plid, plattackn];
                  plattackfg = Game_PlayerBorn.pfatfallguard[plid, plattackn];
                  plattackid = (plattackid + 1) % 32;
                }


                //通常投げ
                if (pldash == true || pldashstt > 0 || plbstep == true || plbstepstt > 0
                    || pljumpstt > 0 || plairdt > 0 || plattackn != 0 || plguardstt > 0
                    || plsrec == true || pldamagen != 0
                    || throwok[0, cptarget] == false
                    || plpOB.plList[cptarget].GetDamageNum() != 0
                    || plpOB.plList[cptarget].GetReversalTime() > 0)
                {
                  goto CP_Walk;
                }

                if (Game_PlayerBorn.pfatlength[plid, 5] <= 0
                    || Game_PlayerBorn.pfatcost[plid, 5] > Game_PlayerBorn.plskill[plid])
                {
                  goto CP_Walk;
                }
                // Unlike move 13, the normal throw calls HitThrow on the target before the attack
                // is set.
                plpOB.plList[cptarget].HitThrow(plid);

                //求め
                CancelSkill();

                plattackn = 5;
                plattackt = Game_PlayerBorn.pfatlength[plid, plattackn];
                plattackfg = Game_PlayerBorn.pfatfallguard[plid, plattackn];
                plattackid = (plattackid + 1) % 32;

                // Every path of this case ends in goto CP_Walk, which also serves as the case's
                // exit.
                goto CP_Walk;
              }

              //空中投げ
              if (pldash == true || pldashstt > 0 || plbstep == true || plbstepstt > 0
                  || pljumpstt > 0 || plairdt > 0 || plattackn != 0 || plguardstt > 0
                  || plsrec == true || pldamagen != 0
                  || throwok[1, cptarget] == false
                  || plpOB.plList[cptarget].GetDamageNum() != 0
                  || plpOB.plList[cptarget].GetReversalTime() > 0
                  || Game_PlayerBorn.pfatlength[plid, 24] <= 0
                  || Game_PlayerBorn.pfatcost[plid, 24] > Game_PlayerBorn.plskill[plid])
              {
                goto CP_Walk;
              }

              // While airborne, these characters use move 24, gated by throwok row 1.
              CancelSkill();

              plattackn = 24;
              plattackt = Game_PlayerBorn.pfatlength[plid, plattackn];
              plattackfg = Game_PlayerBorn.pfatfallguard[plid, plattackn];
              plattackid = (plattackid + 1) % 32;

              goto CP_Walk;

            default:
              //直接投げ
              if (pljump == true
                  || pldash == true || pldashstt > 0 || plbstep == true || plbstepstt > 0
                  || pljumpstt > 0 || plairdt > 0 || plattackn != 0 || plguardstt > 0
                  || plsrec == true || pldamagen != 0
                  || throwok[0, cptarget] == false
                  || plpOB.plList[cptarget].GetDamageNum() != 0
                  || plpOB.plList[cptarget].GetReversalTime() > 0)
              {
                goto CP_Walk;
              }

              if (Game_PlayerBorn.pfatlength[plid, 5] <= 0
                  || Game_PlayerBorn.pfatcost[plid, 5] > Game_PlayerBorn.plskill[plid])
              {
                goto CP_Walk;
              }
              // Other characters throw only on the ground, with move 5 and throwok row 0.
              plpOB.plList[cptarget].HitThrow(plid);

              //求め
              CancelSkill();

              plattackn = 5;
              plattackt = Game_PlayerBorn.pfatlength[plid, plattackn];
              plattackfg = Game_PlayerBorn.pfatfallguard[plid, plattackn];
              plattackid = (plattackid + 1) % 32;

              goto CP_Walk;
          }
        }
      }

      /************************************************
      　弾き出し時のガードだった時の有利展開の選択（強化）
      ************************************************/
      else
      {

        // This branch handles a target that is not hit, not open and not guarding. It uses the
        // same idle gate and the same table as the guard attack, but with the wider 700 - comlevel
        // * 180 term, e.g. 20 of 180 values at comlevel 3.
        roll = UnityEngine.Random.Range(0, 20 + (700 - Title_ButtonCtrl.comlevel * 180));

        if (roll < 20 && pldash == false && pldashstt <= 0 && plbstep == false && plbstepstt <= 0
            && pljumpstt <= 0 && plairdt <= 0 && plattackn < 5 && plguardstt <= 0 && plsrec == false
            && pldamagen == 0)
        {

          do
          {
            roll = UnityEngine.Random.Range(-1, 415);

            //弱１
            if (roll < 100)
            {
              move = 1;
            }
            //弱２
            else if (roll < (100 + 150))
            {
              move = (roll - 100) / 50 + 2;
              if (pljump == true) { move = 2; }
            }
            //投げ
            else if (roll < (100 + 150 + 50))
            {
              move = 5;
              if (pljump == true) { move = 2; }
            }
            //弱強
            else if (roll < (100 + 150 + 50 + 110))
            {
              move = ((roll - 100 - 150 - 50) / 10) + 6;
              if (pljump == true) { move += (17 - 6); }
            }
            //溜め
            else if (roll < (100 + 150 + 50 + 110 + 5))
            {
              move = 39;
            }
            //無敵
            else
            {
              move = 40;
            }
          } while (roll != -1 && allowed[move] == false);

          if (roll != -1)
          {
            //溜め
            if (move == 39)
            {
              anit[2] = 0;

              plguard = false;
              plsrec = true;
            }
            //無敵
            else if (move == 40)
            {
              plhoko = (int)Mathf.Sign(plpOB.plList[cptarget].GetPos().x - plx);

              CancelSkill();

              switch (Game_PlayerBorn.plchara[plid])
              {

                case 0://ガキ
                case 3://オッサン
                case 11://女剣士
                case 14://骸骨剣士
                case 24://ライド
                case 32://ナルコレプシー
                case 46://ブリキの骸骨剣士
                  plattackn = 8;
                  break;
                case 30://ドリュー
                  plattackn = 10;
                  break;
                case 42://掟破りのガキ
                  plattackn = 16;
                  break;

                case 43://女骸骨ハルバード
                  if (UnityEngine.Random.Range(0, 2) == 0)
                  {
                    plattackn = 8;
                  }
                  else
                  {
                    plattackn = 10;
                  }
                  break;
              }

              plattackt = Game_PlayerBorn.pfatlength[plid, plattackn];
              plattackfg = Game_PlayerBorn.pfatfallguard[plid, plattackn];
              plattackid = (plattackid + 1) % 32;
            }
            //技
            else
            {

              //投げ
              if (move == 5)
              {
                plpOB.plList[cptarget].HitThrow(plid);
              }

              plhoko = (int)Mathf.Sign(plpOB.plList[cptarget].GetPos().x - plx);

              CancelSkill();

              plattackn = move;
              plattackt = Game_PlayerBorn.pfatlength[plid, plattackn];
              plattackfg = Game_PlayerBorn.pfatfallguard[plid, plattackn];
              plattackid = (plattackid + 1) % 32;
            }
          }
        }
      }

      /****************************
      　アタック時の攻撃選択ここまで
      ****************************/


    CP_Walk:;





      // Movement runs only while pljump is false. A jump clears cpwalkt, so a new plan is rolled
      // afterwards.
      if (pljump == false)
      {

        // Walking needs no dash stand, step or jump timer, no charge, no damage and no attack. The
        // exception is character 33, which may move during attacks below 5.
        if (pldashstt <= 0 && plbstep == false && plbstepstt <= 0 && pljumpstt <= 0
            && ((Game_PlayerBorn.plchara[plid] == 33 && plattackn < 5)
                || plattackn == 0)
            && plsrec == false && pldamagen == 0)
        {
          if (plguard == false)
          {
            // The plan timer drops here and again below unless reset, so a 240 plan lasts about
            // 120 calls.
            cpwalkt -= 1;

            //遠い距離で向かってしまったとき
            //追っかけ制限フラグ
            if (cpwalk == 0
                && (Mathf.Abs(cpwalkpx - plx) < 1.0f && Mathf.Abs(cpwalkpz - plz) < 1.0f
                    || (plx < Game_FieldScrl.scrx - 176.0f ||
                        Game_FieldScrl.scrx + 176.0f < plx)))
            {
              // A wander plan ends early when the point is reached within 1 unit on x and z, or
              // when plx is more than 176 from Game_FieldScrl.scrx. A new plan is then rolled this
              // call.
              cpwalkt = 0;
            }
            else
            {
              cpwalkt -= 1;
            }


            if (cpwalkt <= 0)
            {

              // Range(0, 240) yields 0..239: 0..79 wander, 80..159 chase, 160..179 retreat,
              // 180..199 forward dash, 200..204 back dash, 205..212 back step, 213..214 front
              // step, 215..234 air move toward the target, 235..239 air move away.
              roll = UnityEngine.Random.Range(0, 240);

              //止まる
              if (roll < 80)
              {
                cpwalk = 0;
                cpwalkt = 240;

                // Float Range includes both ends, so the wander point lies in x -299..299 and z
                // -79..79.
                cpwalkpx = UnityEngine.Random.Range(-299.0f, +299.0f);
                cpwalkpz = UnityEngine.Random.Range(-79.0f, +79.0f);

                pldash = false;

                //前方へ
              }
              else if (roll < 80 + 80)
              {
                cpwalk = 1;
                cpwalkt = UnityEngine.Random.Range(40, 160);

                // Facing follows the last x velocity, and zero keeps the old facing.
                if (plcvx < 0.0f)
                {
                  plhoko = -1;
                }
                else if (plcvx > 0.0f)
                {
                  plhoko = 1;
                }

                pldash = false;

                //後方へ
              }
              else if (roll < 80 + 80 + 20)
              {
                cpwalk = 2;
                cpwalkt = UnityEngine.Random.Range(30, 120);

                pldash = false;

                //前ダッシュ
              }
              else if (roll < 80 + 80 + 20 + 20)
              {
                cpwalk = 3;
                cpwalkt = UnityEngine.Random.Range(20, 80);

                // Dashes play sound 6 at the effect volume times 0.075.
                soundM.sePlay(6, Title_ButtonCtrl.sevol * 0.075f);

                plhoko = (int)Mathf.Sign(plpOB.plList[cptarget].GetPos().x - plx);

                pldash = true;

                //後ダッシュ
              }
              else if (roll < 80 + 80 + 20 + 20 + 5)
              {
                cpwalk = 3;
                cpwalkt = UnityEngine.Random.Range(15, 60);

                soundM.sePlay(6, Title_ButtonCtrl.sevol * 0.075f);

                // Facing away matters because cpwalk 3 below moves along plhoko, so this dash goes
                // away from the target.
                plhoko = -(int)Mathf.Sign(plpOB.plList[cptarget].GetPos().x - plx);

                pldash = true;

                //後ステップ
              }
              else if (roll < 80 + 80 + 20 + 20 + 5 + 8)
              {
                // During guard break a step is replaced by a new wander plan.
                if (plguardb > 0)
                {
                  cpwalk = 0;
                  cpwalkt = 240;

                  cpwalkpx = UnityEngine.Random.Range(-299.0f, +299.0f);
                  cpwalkpz = UnityEngine.Random.Range(-79.0f, +79.0f);

                  pldash = false;
                }
                else
                {
                  cpwalk = 4;
                  // cpwalkt 0 makes the next call roll again. cpwalk 4 has no case in the switch
                  // below, so plcvx and plcvz stay as they are while plbstepstt is set to 2.
                  cpwalkt = 0;

                  soundM.sePlay(Game_PlayerBorn.pfsound[plid, 0], Title_ButtonCtrl.sevol * 0.075f);

                  plhoko = -(int)Mathf.Sign(plpOB.plList[cptarget].GetPos().x - plx);

                  plbstepstt = 2;

                  pldash = false;
                }
                //前ステップ
              }
              else if (roll < 80 + 80 + 20 + 20 + 5 + 8 + 2)
              {
                if (plguardb > 0)
                {
                  cpwalk = 0;
                  cpwalkt = 240;

                  cpwalkpx = UnityEngine.Random.Range(-299.0f, +299.0f);
                  cpwalkpz = UnityEngine.Random.Range(-79.0f, +79.0f);

                  pldash = false;
                }
                else
                {
                  cpwalk = 4;
                  cpwalkt = 0;

                  soundM.sePlay(Game_PlayerBorn.pfsound[plid, 0], Title_ButtonCtrl.sevol * 0.075f);

                  plhoko = (int)Mathf.Sign(plpOB.plList[cptarget].GetPos().x - plx);

                  plbstepstt = 2;

                  pldash = false;
                }
                //前空中ダッシュ
              }
              else if (roll < 80 + 80 + 20 + 20 + 5 + 8 + 2 + 20)
              {
                // Air moves need plattackn 0, and character 33 can reach this point while
                // attacking. Otherwise the plan falls back to wander.
                if (plattackn == 0)
                {
                  cpwalk = 5;
                  cpwalkt = 0;

                  // cpjumpv holds the air move's direction, toward the target here and away in the
                  // next branch, while plhoko faces the target in both.
                  cpjumpv = (int)Mathf.Sign(plpOB.plList[cptarget].GetPos().x - plx);

                  soundM.sePlay(Game_PlayerBorn.pfsound[plid, 0], Title_ButtonCtrl.sevol * 0.075f);

                  plhoko = (int)Mathf.Sign(plpOB.plList[cptarget].GetPos().x - plx);

                  pljumpstt = 4;

                  pldash = false;
                }
                else
                {
                  cpwalk = 0;
                  cpwalkt = 240;

                  cpwalkpx = UnityEngine.Random.Range(-299.0f, +299.0f);
                  cpwalkpz = UnityEngine.Random.Range(-79.0f, +79.0f);

                  pldash = false;
                }
                //後空中ダッシュ
              }
              else
              {
                if (plattackn == 0)
                {
                  cpwalk = 5;
                  cpwalkt = 0;

                  cpjumpv = -(int)Mathf.Sign(plpOB.plList[cptarget].GetPos().x - plx);

                  soundM.sePlay(Game_PlayerBorn.pfsound[plid, 0], Title_ButtonCtrl.sevol * 0.075f);

                  plhoko = (int)Mathf.Sign(plpOB.plList[cptarget].GetPos().x - plx);

                  pljumpstt = 4;

                  pldash = false;
                }
                else
                {
                  cpwalk = 0;
                  cpwalkt = 240;

                  cpwalkpx = UnityEngine.Random.Range(-299.0f, +299.0f);
                  cpwalkpz = UnityEngine.Random.Range(-79.0f, +79.0f);

                  pldash = false;
                }
              }
            }

            switch (cpwalk)
            {

              //向かう
              case 0:

                // Each axis moves toward the wander point, clamped to ±pfwaspeed. With speed 3, a
                // point 10 away gives 3 and one 1.5 away gives 1.5, so the fighter stops on
                // arrival.
                plcvx = Mathf.Min(Mathf.Max(-Game_PlayerBorn.pfwaspeed[plid], cpwalkpx - plx), Game_PlayerBorn.pfwaspeed[plid]);
                plcvz = Mathf.Min(Mathf.Max(-Game_PlayerBorn.pfwaspeed[plid], cpwalkpz - plz), Game_PlayerBorn.pfwaspeed[plid]);

                if (plmoves > 0)
                {
                  plcvx = plcvx / 3.0f * 2.0f;
                  plcvz = plcvz / 3.0f * 2.0f;
                }

                if (plcvx < 0.0f)
                {
                  plhoko = -1;
                }
                else if (plcvx > 0.0f)
                {
                  plhoko = 1;
                }
                break;

              //追う
              case 1:

                // The same clamp is applied toward the target's current position, so the chase
                // tracks it every call.
                plcvx = Mathf.Min(Mathf.Max(-Game_PlayerBorn.pfwaspeed[plid], plpOB.plList[cptarget].GetPos().x - plx), Game_PlayerBorn.pfwaspeed[plid]);
                plcvz = Mathf.Min(Mathf.Max(-Game_PlayerBorn.pfwaspeed[plid], plpOB.plList[cptarget].GetPos().z - plz), Game_PlayerBorn.pfwaspeed[plid]);

                if (plmoves > 0)
                {
                  plcvx = plcvx / 3.0f * 2.0f;
                  plcvz = plcvz / 3.0f * 2.0f;
                }

                if (plcvx < 0.0f)
                {
                  plhoko = -1;
                }
                else if (plcvx > 0.0f)
                {
                  plhoko = 1;
                }
                break;

              //逃げる
              case 2:

                // The negated offset makes the fighter walk away from the target at up to
                // pfwaspeed.
                plcvx = Mathf.Min(Mathf.Max(-Game_PlayerBorn.pfwaspeed[plid], -(plpOB.plList[cptarget].GetPos().x - plx)), Game_PlayerBorn.pfwaspeed[plid]);
                plcvz = Mathf.Min(Mathf.Max(-Game_PlayerBorn.pfwaspeed[plid], -(plpOB.plList[cptarget].GetPos().z - plz)), Game_PlayerBorn.pfwaspeed[plid]);

                if (plmoves > 0)
                {
                  plcvx = plcvx / 3.0f * 2.0f;
                  plcvz = plcvz / 3.0f * 2.0f;
                }

                if (plcvx < 0.0f)
                {
                  plhoko = -1;
                }
                else if (plcvx > 0.0f)
                {
                  plhoko = 1;
                }
                break;

              //前ダッシュ開始
              case 3:
                // plhoko was set when the dash was chosen, so forward and back dashes share this
                // case. z is zeroed.
                plcvx = Game_PlayerBorn.pfruspeed[plid] * plhoko;
                plcvz = 0.0f;

                if (plmoves > 0) { plcvx = plcvx / 3.0f * 2.0f; }
                break;

              //ジャンプ開始
              case 5:
                {
                  // Ground velocity is zero after pljumpstt was set to 4.
                  plcvx = 0.0f;
                  plcvz = 0.0f;
                }
                break;
            }
          }
          else
          {
            // Guarding stops movement, and an active dash ends by setting pldashstt to 5.
            if (pldash == true)
            {
              pldashstt = 5;
            }
            pldash = false;
            pldasht = 0;
            plcvx = 0.0f;
            plcvz = 0.0f;
          }
        }
        else
        {
          // Clearing the plan makes a new one roll as soon as movement is allowed again.
          cpwalkt = 0;

          if (pldash == true)
          {
            pldashstt = 5;
          }
          pldash = false;
          pldasht = 0;

          // Velocity is left untouched while pldamagen is nonzero.
          if (pldamagen == 0)
          {
            plcvx = 0.0f;
            plcvz = 0.0f;
          }
        }

      }
      else
      {
        // Clearing the plan timer while jumping makes a new plan roll once pljump is false.
        cpwalkt = 0;
      }

    }


  }

}
