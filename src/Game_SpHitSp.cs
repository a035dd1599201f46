/*
 * Resolves, each frame while the match runs, the collisions between attack effects and players:
 * two effects clashing, an effect reaching a player's head box, and player pairs for throw reach
 * and body overlap. Update first rebuilds axis-aligned boxes, stored as center and full size, from
 * the player list and effect list held on BGParent_Main, with every range scaled by 1.5. It then
 * runs three judgment passes in a fixed order: effect against effect, effect against player, then
 * player against player. Results go back out through calls on players and effects, the clash sound
 * and spawned hit effects. The index into plList doubles as the player ID, so every effect's
 * GetID() is used directly as an index.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds only the cached component references; Start is empty and all work happens in Update,
/// rebuilding its boxes from scratch every frame.
/// </summary>
public class Game_SpHitSp : MonoBehaviour
{
    /// <summary>
    /// Supplies plList, indexed by player ID. The same index also selects rows of
    /// Game_PlayerBorn.pfthreach and Game_PlayerBorn.plctrl further down.
    /// </summary>
    Game_PlayerBorn plpOB;
    /// <summary>
    /// Supplies eaList, the effects judged this frame; each entry names its owning player through
    /// GetID().
    /// </summary>
    Game_EffectABorn eapOB;
    /// <summary>
    /// Used only to spawn the hit effect at the midpoint between two colliding box centers via
    /// EffectBBorn.
    /// </summary>
    Game_EffectBBorn ebpOB;
    Game_FinishJudge bgFJ;
    /// <summary>
    /// Plays sound 16 on clashes and parries, scaled by the global volume Title_ButtonCtrl.sevol.
    /// </summary>
    SoundManager soundM;
    /// <summary>
    /// Runs before any Update, so Update can use the references without checking them.
    /// GameObject.Find returns null when no active object has that name, and the GetComponent call
    /// on that null would throw.
    /// </summary>
    void Awake()
    {
        // All four game components sit on the same BGParent_Main object; each line repeats the
        // lookup by name.
        plpOB = GameObject.Find("BGParent_Main").GetComponent<Game_PlayerBorn>();
        eapOB = GameObject.Find("BGParent_Main").GetComponent<Game_EffectABorn>();
        ebpOB = GameObject.Find("BGParent_Main").GetComponent<Game_EffectBBorn>();
        bgFJ = GameObject.Find("BGParent_Main").GetComponent<Game_FinishJudge>();
        soundM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Scratch flags; index 0 holds the result of the current box overlap test.
        bool[] hitColFlag = new bool[4];
        // CPU reaction for the effect-against-player pass: 1, 2 and 3 lead to HitJumpAway,
        // HitMutekiSkillAway and SetGuard, 0 to no reaction. Every path through that pass assigns
        // it before reading it, so no value carries over from an earlier hit.
        int ctn = 0;
        // Each entry is a two-element array: [0] is the box center in world space and [1] is the
        // full size along x, y and z. The overlap tests compare half sizes, so a size of 40
        // reaches 20 either side of the center. A capacity of 4 is only a starting size; more
        // players still fit.
        List<Vector3[]> plColHead = new List<Vector3[]>(4);
        List<Vector3[]> plColBody = new List<Vector3[]>(4);
        List<Vector3[]> plThrowL = new List<Vector3[]>(4);
        List<Vector3[]> plThrowR = new List<Vector3[]>(4);
        // One box per eaList entry, in the same order, so eaCol[i] describes eapOB.eaList[i]
        // throughout the passes below.
        List<Vector3[]> eaCol = new List<Vector3[]>(256);
        // Judgment runs only while gamef is 0, 1 or 2 and pausef is at or below -20. In any other
        // state this Update does nothing after allocating the empty lists.
        if (Game_FinishJudge.gamef == 0 || Game_FinishJudge.gamef == 1 || Game_FinishJudge.gamef == 2)
        {
            if (Game_FinishJudge.pausef <= -20)
            {
                /*///////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////
                /// Preparation Start
                /////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////*/
                int plMax = plpOB.plList.Count;
                // Both counts are read once. Every loop below is bounded by these snapshots, and
                // the box lists are built to exactly these sizes.
                int eaMax = eapOB.eaList.Count;
                Vector3 pPos;
                // Builds the head box from hit range 0 and the body box from hit range 1. In each
                // range, entries 0 to 2 are the center offset from pPos and entries 3 to 5 are the
                // size, all multiplied by 1.5. The x offset is also multiplied by GetHoko().
                // Example: pPos.x 100, offset 10 and GetHoko() of -1 give a center x of 100 + 10 *
                // 1.5 * -1 = 85.
                for (int i = 0; i < plMax; i++)
                {
                    // The position is read once per player. The boxes stay fixed for the rest of
                    // the frame even when calls made during judgment move the player.
                    pPos = plpOB.plList[i].GetPos();
                    plColHead.Add(new Vector3[] {
                new Vector3(pPos.x + plpOB.plList[i].GetHitRange(0, 0) * 1.5f * plpOB.plList[i].GetHoko(), pPos.y + plpOB.plList[i].GetHitRange(0, 1) * 1.5f, pPos.z + plpOB.plList[i].GetHitRange(0, 2) * 1.5f),
                new Vector3(plpOB.plList[i].GetHitRange(0, 3) * 1.5f, plpOB.plList[i].GetHitRange(0, 4) * 1.5f, plpOB.plList[i].GetHitRange(0, 5) * 1.5f)
                    });
                    // The body box is used twice below: as the target of the other players' throw
                    // reach boxes, and in the push-apart test between player pairs.
                    plColBody.Add(new Vector3[] {
                new Vector3(pPos.x + plpOB.plList[i].GetHitRange(1, 0) * 1.5f * plpOB.plList[i].GetHoko(), pPos.y + plpOB.plList[i].GetHitRange(1, 1) * 1.5f, pPos.z + plpOB.plList[i].GetHitRange(1, 2) * 1.5f),
                new Vector3(plpOB.plList[i].GetHitRange(1, 3) * 1.5f, plpOB.plList[i].GetHitRange(1, 4) * 1.5f, plpOB.plList[i].GetHitRange(1, 5) * 1.5f)
                    });
                    // Row i of pfthreach gives two reach values: column 0 builds plThrowL and
                    // column 1 builds plThrowR. The box sits at the player's y and z. Its width is
                    // reach * 1.5, and its center is shifted half that width along x, so one edge
                    // lines up with pPos.x. Height 96 and depth 48 are fixed. Example: reach 40
                    // gives width 60 and a center 30 * GetHoko() from pPos.x.
                    plThrowL.Add(new Vector3[] {
                new Vector3(pPos.x + Game_PlayerBorn.pfthreach[i, 0] / 2f * 1.5f * plpOB.plList[i].GetHoko(), pPos.y, pPos.z),
                new Vector3(Game_PlayerBorn.pfthreach[i, 0] * 1.5f, 96, 48)
                    });
                    // Built like plThrowL but from the second reach column; both boxes take the
                    // same GetHoko() factor on their offset.
                    plThrowR.Add(new Vector3[] {
                new Vector3(pPos.x + Game_PlayerBorn.pfthreach[i, 1] / 2f * 1.5f * plpOB.plList[i].GetHoko(), pPos.y, pPos.z),
                new Vector3(Game_PlayerBorn.pfthreach[i, 1] * 1.5f, 96, 48)
                    });
                }
                // Effect boxes read a flat hit range of six values laid out like the player
                // ranges, offset then size, all multiplied by 1.5. Unlike the player boxes, the x
                // offset is not multiplied by any GetHoko() value.
                for (int i = 0; i < eaMax; i++)
                {
                    Vector3 ePos = eapOB.eaList[i].GetPos();
                    // Added in eaList order, which keeps eaCol[i] aligned with eapOB.eaList[i] for
                    // every index used in the passes.
                    eaCol.Add(new Vector3[] {
                new Vector3(ePos.x + eapOB.eaList[i].GetHitRange(0) * 1.5f, ePos.y + eapOB.eaList[i].GetHitRange(1) * 1.5f, ePos.z + eapOB.eaList[i].GetHitRange(2) * 1.5f),
                new Vector3(eapOB.eaList[i].GetHitRange(3) * 1.5f, eapOB.eaList[i].GetHitRange(4) * 1.5f, eapOB.eaList[i].GetHitRange(5) * 1.5f)
                    });
                }
                /*///////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////
                /// Preparation End
                /////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////*/
                /*///////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////
                /// Judgment Start
                /////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////*/
                ///
                /// Adjusted EffectA
                ///
                for (int i = 0; i < eaMax - 1; i++)
                {
                    // The effect-against-effect pass visits each unordered pair once, with i < j,
                    // so a collision between two effects is handled a single time per frame. An
                    // effect whose owner is dead or has won is skipped here as i and in the inner
                    // test as j.
                    if (plpOB.plList[eapOB.eaList[i].GetID()].GetDie() == false && plpOB.plList[eapOB.eaList[i].GetID()].GetWin() == false)
                    {
                        // Starting j at i + 1 avoids testing an effect against itself and avoids
                        // testing a pair twice in swapped order.
                        for (int j = i + 1; j < eaMax; j++)
                        {
                            // A pair qualifies only when both owners are alive and have not won,
                            // and the effects belong to different players. With teamf set, the
                            // owners must also be on different teams, formed by integer division
                            // of the ID by 2: IDs 0 and 1 give 0 and IDs 2 and 3 give 1. So with
                            // teamf true, effects of players 0 and 1 never interact.
                            if (plpOB.plList[eapOB.eaList[j].GetID()].GetDie() == false && plpOB.plList[eapOB.eaList[j].GetID()].GetWin() == false && eapOB.eaList[i].GetID() != eapOB.eaList[j].GetID() && (Game_FinishJudge.teamf == false || eapOB.eaList[i].GetID() / 2 != eapOB.eaList[j].GetID() / 2))
                            {
                                // Cleared before each test so a true result from an earlier pair
                                // cannot carry into this one.
                                hitColFlag[0] = false;
                                // Inclusive axis-aligned overlap: on every axis, the gap between
                                // centers must lie within plus or minus half the summed sizes.
                                // Example on x: sizes 30 and 50 allow a gap of up to 40, so
                                // centers 100 and 140 overlap while 100 and 141 do not.
                                if (-(eaCol[j][1].x / 2 + eaCol[i][1].x / 2) <= eaCol[j][0].x - eaCol[i][0].x && eaCol[j][1].x / 2 + eaCol[i][1].x / 2 >= eaCol[j][0].x - eaCol[i][0].x &&
                                    -(eaCol[j][1].y / 2 + eaCol[i][1].y / 2) <= eaCol[j][0].y - eaCol[i][0].y && eaCol[j][1].y / 2 + eaCol[i][1].y / 2 >= eaCol[j][0].y - eaCol[i][0].y &&
                                    -(eaCol[j][1].z / 2 + eaCol[i][1].z / 2) <= eaCol[j][0].z - eaCol[i][0].z && eaCol[j][1].z / 2 + eaCol[i][1].z / 2 >= eaCol[j][0].z - eaCol[i][0].z) hitColFlag[0] = true;
                                /// Reset Force Skill
                                if (hitColFlag[0] == true && eapOB.eaList[i].GetHitFlag() != 0 && eapOB.eaList[j].GetHitFlag() != 0 && (eapOB.eaList[j].GetAttackID() == -1 || plpOB.plList[eapOB.eaList[i].GetID()].GetMutekiAttack(eapOB.eaList[j].GetID(), eapOB.eaList[j].GetAttackID()) <= 0) && (eapOB.eaList[i].GetAttackID() == -1 || plpOB.plList[eapOB.eaList[j].GetID()].GetMutekiAttack(eapOB.eaList[i].GetID(), eapOB.eaList[i].GetAttackID()) <= 0))
                                {
                                    /// Both Attack
                                    if (eapOB.eaList[i].GetAttackOffsetRank() != -1 && eapOB.eaList[j].GetAttackOffsetRank() != -1)
                                    {
                                        // Getting here required overlap, a non-zero hit flag on
                                        // both effects, and neither attack already registered
                                        // against the other owner. An attack ID of -1 skips that
                                        // check; otherwise GetMutekiAttack must be 0 or less. Both
                                        // offset ranks must also differ from -1. Only two hit
                                        // flags of 1 make a clash; any other mix of flags goes to
                                        // the guard branch further down.
                                        if (eapOB.eaList[i].GetHitFlag() == 1 && eapOB.eaList[j].GetHitFlag() == 1)
                                        {
                                            // The parry in the effect-against-player pass uses
                                            // this same sound index and volume factor.
                                            soundM.sePlay(16, 0.075f * Title_ButtonCtrl.sevol);
                                            /// No Destroy
                                            if (eapOB.eaList[i].GetAttackShotDestroyFlug() == false && eapOB.eaList[j].GetAttackShotDestroyFlug() == false)
                                            {
                                                /// Both No Destroy
                                                plpOB.plList[eapOB.eaList[i].GetID()].HitMutekiAttack(eapOB.eaList[j].GetID(), eapOB.eaList[j].GetAttackID());
                                                // With neither effect flagged for destruction, each
                                                // owner registers the other's (owner ID, attack ID)
                                                // pair. This is the same pair the gate above reads
                                                // through GetMutekiAttack.
                                                plpOB.plList[eapOB.eaList[j].GetID()].HitMutekiAttack(eapOB.eaList[i].GetID(), eapOB.eaList[i].GetAttackID());
                                            }
                                            /// Destroy
                                            else
                                            {
                                                // With at least one destroy flag set, registration
                                                // depends on offset rank. The owner of i registers
                                                // j's attack when i's rank is at least j's, and the
                                                // owner of j registers i's when j's rank is at least
                                                // i's. Equal ranks register both; ranks 2 and 1
                                                // register only on the owner of i.
                                                if (eapOB.eaList[i].GetAttackOffsetRank() >= eapOB.eaList[j].GetAttackOffsetRank()) plpOB.plList[eapOB.eaList[i].GetID()].HitMutekiAttack(eapOB.eaList[j].GetID(), eapOB.eaList[j].GetAttackID());
                                                // The comparisons on this line and the line above
                                                // overlap at equality, which is why equal ranks
                                                // reach both calls instead of neither.
                                                if (eapOB.eaList[i].GetAttackOffsetRank() <= eapOB.eaList[j].GetAttackOffsetRank()) plpOB.plList[eapOB.eaList[j].GetID()].HitMutekiAttack(eapOB.eaList[i].GetID(), eapOB.eaList[i].GetAttackID());
                                            }
                                            /// HitStop
                                            if (eapOB.eaList[i].GetTrace() && eapOB.eaList[j].GetTrace())
                                            {
                                                // Hit stop of 10 goes to both owners only when both
                                                // effects report GetTrace(). A clash that involves
                                                // one non-trace effect skips hit stop for both
                                                // sides.
                                                plpOB.plList[eapOB.eaList[i].GetID()].SetHitStopTime(10);
                                                plpOB.plList[eapOB.eaList[j].GetID()].SetHitStopTime(10);
                                            }
                                            /// KnockBack
                                            if (plpOB.plList[eapOB.eaList[i].GetID()].GetPos().x < plpOB.plList[eapOB.eaList[j].GetID()].GetPos().x)
                                            {
                                                // Knock back depends on which owner stands further
                                                // left on x. The left owner, if its effect traces,
                                                // gets a positive value: 22 when the right owner
                                                // lies beyond scrx + 176, otherwise 12. Example:
                                                // with scrx 0 and owners at -50 and 200, the left
                                                // owner gets 22 because 200 > 176.
                                                if (eapOB.eaList[i].GetTrace() == true)
                                                {
                                                    if (plpOB.plList[eapOB.eaList[j].GetID()].GetPos().x > Game_FieldScrl.scrx + 176f)
                                                        plpOB.plList[eapOB.eaList[i].GetID()].SetReverseKnockBackTime(22);
                                                    else plpOB.plList[eapOB.eaList[i].GetID()].SetReverseKnockBackTime(12);
                                                }
                                                // The right owner, if its effect traces, gets a
                                                // negative value: -22 when the left owner lies below
                                                // scrx - 176, otherwise -12.
                                                if (eapOB.eaList[j].GetTrace() == true)
                                                {
                                                    if (plpOB.plList[eapOB.eaList[i].GetID()].GetPos().x < Game_FieldScrl.scrx - 176f)
                                                        plpOB.plList[eapOB.eaList[j].GetID()].SetReverseKnockBackTime(-22);
                                                    else plpOB.plList[eapOB.eaList[j].GetID()].SetReverseKnockBackTime(-12);
                                                }
                                            }
                                            else
                                            {
                                                // Equal x positions also land here, so the owner of
                                                // j is then treated as the left one. The values and
                                                // thresholds match the branch above with i and j
                                                // swapped.
                                                if (eapOB.eaList[j].GetTrace() == true)
                                                {
                                                    if (plpOB.plList[eapOB.eaList[i].GetID()].GetPos().x > Game_FieldScrl.scrx + 176f)
                                                        plpOB.plList[eapOB.eaList[j].GetID()].SetReverseKnockBackTime(22);
                                                    else plpOB.plList[eapOB.eaList[j].GetID()].SetReverseKnockBackTime(12);
                                                }
                                                // Mirror of the right-owner rule above, applied to
                                                // the owner of i.
                                                if (eapOB.eaList[i].GetTrace() == true)
                                                {
                                                    if (plpOB.plList[eapOB.eaList[j].GetID()].GetPos().x < Game_FieldScrl.scrx - 176f)
                                                        plpOB.plList[eapOB.eaList[i].GetID()].SetReverseKnockBackTime(-22);
                                                    else plpOB.plList[eapOB.eaList[i].GetID()].SetReverseKnockBackTime(-12);
                                                }
                                            }
                                            /// Reset Reach & Reflect
                                            if (eapOB.eaList[i].GetTrace() == true) plpOB.plList[eapOB.eaList[i].GetID()].AttackHitReset();
                                            // Only owners whose effect traces get AttackHitReset,
                                            // consistent with the trace checks for hit stop and
                                            // knock back.
                                            if (eapOB.eaList[j].GetTrace() == true) plpOB.plList[eapOB.eaList[j].GetID()].AttackHitReset();
                                            /// Destroy Set
                                            if (eapOB.eaList[i].GetAttackShotDestroyFlug() == true && eapOB.eaList[i].GetAttackOffsetRank() <= eapOB.eaList[j].GetAttackOffsetRank()) eapOB.eaList[i].HitHitDestroy();
                                            // Destruction uses the opposite side of the rank
                                            // comparison from registration. A destroy-flagged
                                            // effect is removed when its rank is at most the
                                            // other's, the line above doing this for i. With ranks
                                            // 2 and 1, only the rank-1 effect can be destroyed;
                                            // equal ranks destroy every flagged effect of the
                                            // pair.
                                            if (eapOB.eaList[j].GetAttackShotDestroyFlug() == true && eapOB.eaList[i].GetAttackOffsetRank() >= eapOB.eaList[j].GetAttackOffsetRank()) eapOB.eaList[j].HitHitDestroy();
                                            /// Hit Effect Bron
                                            /// Type0 White
                                            ebpOB.EffectBBorn(new int[] { -1, 1, 3 }, (eaCol[i][0].x + eaCol[j][0].x) / 2, (eaCol[i][0].y + eaCol[j][0].y) / 2, (eaCol[i][0].z + eaCol[j][0].z) / 2, 1, eapOB.eaList[i].GetID(), -1, 2, new float[] { 0, 0, 0, 0, 0 });
                                            /// 死ねぇ
                                            if (eapOB.eaList[i].GetNum(0) == 30 && eapOB.eaList[i].GetNum(1) == 6 && eapOB.eaList[i].GetTime() < 3611) eapOB.eaList[i].SetTime(3611);
                                            // Both sides of the pair get the same adjustment. An
                                            // effect whose GetNum(0) and GetNum(1) match these
                                            // values has its time raised to the threshold when
                                            // below it; a time at or past the threshold is left
                                            // alone.
                                            if (eapOB.eaList[j].GetNum(0) == 30 && eapOB.eaList[j].GetNum(1) == 6 && eapOB.eaList[j].GetTime() < 3611) eapOB.eaList[j].SetTime(3611);
                                            /// Weak Stop
                                            if (((eapOB.eaList[i].GetNum(0) == 31 || eapOB.eaList[i].GetNum(0) == 53) && eapOB.eaList[i].GetNum(1) == 5) && eapOB.eaList[i].GetTime() < 31) eapOB.eaList[i].SetTime(31);
                                            // Same raise-only rule for the next group of GetNum
                                            // values, with a threshold of 31.
                                            if (((eapOB.eaList[j].GetNum(0) == 31 || eapOB.eaList[j].GetNum(0) == 53) && eapOB.eaList[j].GetNum(1) == 5) && eapOB.eaList[j].GetTime() < 31) eapOB.eaList[j].SetTime(31);

                                            /// Set Cancel Attack
                                            if (eapOB.eaList[i].GetNum(0) == 45 && eapOB.eaList[i].GetNum(1) == 7)
                                            {
                                                // When effect i has GetNum(0) 45 and GetNum(1) 7,
                                                // its owner gets AttackReflectReset if effect j
                                                // falls in this set of GetNum(0) and GetNum(1)
                                                // combinations. The identical set appears again
                                                // below for the mirrored case and twice in the guard
                                                // branch, so a change to one copy has to be repeated
                                                // in all four.
                                                if ((eapOB.eaList[j].GetNum(0) == 33 && (eapOB.eaList[j].GetNum(1) == 2 || eapOB.eaList[j].GetNum(1) == 3)) ||
                                                     ((eapOB.eaList[j].GetNum(0) == 0 || eapOB.eaList[j].GetNum(0) == 11 || eapOB.eaList[j].GetNum(0) == 1 || eapOB.eaList[j].GetNum(0) == 12 ||
                                                       eapOB.eaList[j].GetNum(0) == 2 || eapOB.eaList[j].GetNum(0) == 13 || eapOB.eaList[j].GetNum(0) == 3 || eapOB.eaList[j].GetNum(0) == 14 ||
                                                       eapOB.eaList[j].GetNum(0) == 9 || eapOB.eaList[j].GetNum(0) == 20 || eapOB.eaList[j].GetNum(0) == 23 || eapOB.eaList[j].GetNum(0) == 24 || eapOB.eaList[j].GetNum(0) == 27 || eapOB.eaList[j].GetNum(0) == 31 ||
                                                       eapOB.eaList[j].GetNum(0) == 32 || eapOB.eaList[j].GetNum(0) == 38 || eapOB.eaList[j].GetNum(0) == 43 ||
                                                       eapOB.eaList[j].GetNum(0) == 44 || eapOB.eaList[j].GetNum(0) == 46 || eapOB.eaList[j].GetNum(0) == 49 || eapOB.eaList[j].GetNum(0) == 53 || eapOB.eaList[j].GetNum(0) == 54) && eapOB.eaList[j].GetNum(1) == 5) ||
                                                     (((eapOB.eaList[j].GetNum(0) == 8 || eapOB.eaList[j].GetNum(0) == 19 || eapOB.eaList[j].GetNum(0) == 9 || eapOB.eaList[j].GetNum(0) == 20 ||
                                                       eapOB.eaList[j].GetNum(0) == 24 || eapOB.eaList[j].GetNum(0) == 40 || eapOB.eaList[j].GetNum(0) == 42 || eapOB.eaList[j].GetNum(0) == 53) && eapOB.eaList[j].GetNum(1) == 6) ||
                                                     ((eapOB.eaList[j].GetNum(0) == 48 || eapOB.eaList[j].GetNum(0) == 53) && eapOB.eaList[j].GetNum(1) == 7) ||
                                                     (eapOB.eaList[j].GetNum(0) == 45 && eapOB.eaList[j].GetNum(1) == 8)))
                                                    plpOB.plList[eapOB.eaList[i].GetID()].AttackReflectReset();
                                            }
                                            // Mirror of the block above with i and j swapped, so
                                            // for this reset it does not matter which of the two
                                            // effects comes first in eaList.
                                            if (eapOB.eaList[j].GetNum(0) == 45 && eapOB.eaList[j].GetNum(1) == 7 && (
                                                (eapOB.eaList[i].GetNum(0) == 33 && (eapOB.eaList[i].GetNum(1) == 2 || eapOB.eaList[i].GetNum(1) == 3)) ||
                                                     ((eapOB.eaList[i].GetNum(0) == 0 || eapOB.eaList[i].GetNum(0) == 11 || eapOB.eaList[i].GetNum(0) == 1 || eapOB.eaList[i].GetNum(0) == 12 ||
                                                       eapOB.eaList[i].GetNum(0) == 2 || eapOB.eaList[i].GetNum(0) == 13 || eapOB.eaList[i].GetNum(0) == 3 || eapOB.eaList[i].GetNum(0) == 14 ||
                                                       eapOB.eaList[i].GetNum(0) == 9 || eapOB.eaList[i].GetNum(0) == 20 || eapOB.eaList[i].GetNum(0) == 23 || eapOB.eaList[i].GetNum(0) == 24 || eapOB.eaList[i].GetNum(0) == 27 || eapOB.eaList[i].GetNum(0) == 31 ||
                                                       eapOB.eaList[i].GetNum(0) == 32 || eapOB.eaList[i].GetNum(0) == 38 || eapOB.eaList[i].GetNum(0) == 43 ||
                                                       eapOB.eaList[i].GetNum(0) == 44 || eapOB.eaList[i].GetNum(0) == 46 || eapOB.eaList[i].GetNum(0) == 49 || eapOB.eaList[i].GetNum(0) == 53 || eapOB.eaList[i].GetNum(0) == 54) && eapOB.eaList[i].GetNum(1) == 5) ||
                                                     (((eapOB.eaList[i].GetNum(0) == 8 || eapOB.eaList[i].GetNum(0) == 19 || eapOB.eaList[i].GetNum(0) == 9 || eapOB.eaList[i].GetNum(0) == 20 ||
                                                       eapOB.eaList[i].GetNum(0) == 24 || eapOB.eaList[i].GetNum(0) == 40 || eapOB.eaList[i].GetNum(0) == 42 || eapOB.eaList[i].GetNum(0) == 53) && eapOB.eaList[i].GetNum(1) == 6) ||
                                                     ((eapOB.eaList[i].GetNum(0) == 48 || eapOB.eaList[i].GetNum(0) == 53) && eapOB.eaList[i].GetNum(1) == 7) ||
                                                     (eapOB.eaList[i].GetNum(0) == 45 && eapOB.eaList[i].GetNum(1) == 8))))
                                                plpOB.plList[eapOB.eaList[j].GetID()].AttackReflectReset();
                                        }
                                        /// Both Guard
                                        else
                                        {
                                            /// i Guard
                                            if (eapOB.eaList[i].GetHitFlag() == 2)
                                            {
                                                /// Reset Reach & Reflect
                                                if (eapOB.eaList[j].GetHitFlag() == 1 || eapOB.eaList[j].GetHitFlag() == 2) plpOB.plList[eapOB.eaList[i].GetID()].AttackReachReset();
                                            }
                                            /// j Guard
                                            if (eapOB.eaList[j].GetHitFlag() == 2)
                                            {
                                                /// Reset Reach & Reflect
                                                if (eapOB.eaList[i].GetHitFlag() == 1 || eapOB.eaList[i].GetHitFlag() == 2) plpOB.plList[eapOB.eaList[j].GetID()].AttackReachReset();
                                            }
                                            /// Reset Skill
                                            if (Game_PlayerBorn.plctrl[eapOB.eaList[i].GetID()] == (int)CTRL.CPU && Random.Range(0, 75 + (21 - Title_ButtonCtrl.comlevel * 5) * 10) < 75 && eapOB.eaList[i].GetHitFlag() == 3)
                                            {
                                                ///// Do not if the opponent's Reach & Force Skill
                                                if ((eapOB.eaList[j].GetNum(0) == 33 && (eapOB.eaList[j].GetNum(1) == 2 || eapOB.eaList[j].GetNum(1) == 3)) ||
                                                     ((eapOB.eaList[j].GetNum(0) == 0 || eapOB.eaList[j].GetNum(0) == 11 || eapOB.eaList[j].GetNum(0) == 1 || eapOB.eaList[j].GetNum(0) == 12 ||
                                                       eapOB.eaList[j].GetNum(0) == 2 || eapOB.eaList[j].GetNum(0) == 13 || eapOB.eaList[j].GetNum(0) == 3 || eapOB.eaList[j].GetNum(0) == 14 ||
                                                       eapOB.eaList[j].GetNum(0) == 9 || eapOB.eaList[j].GetNum(0) == 20 || eapOB.eaList[j].GetNum(0) == 23 || eapOB.eaList[j].GetNum(0) == 24 || eapOB.eaList[j].GetNum(0) == 27 || eapOB.eaList[j].GetNum(0) == 31 ||
                                                       eapOB.eaList[j].GetNum(0) == 32 || eapOB.eaList[j].GetNum(0) == 38 || eapOB.eaList[j].GetNum(0) == 43 ||
                                                       eapOB.eaList[j].GetNum(0) == 44 || eapOB.eaList[j].GetNum(0) == 46 || eapOB.eaList[j].GetNum(0) == 49 || eapOB.eaList[j].GetNum(0) == 53 || eapOB.eaList[j].GetNum(0) == 54) && eapOB.eaList[j].GetNum(1) == 5) ||
                                                     (((eapOB.eaList[j].GetNum(0) == 8 || eapOB.eaList[j].GetNum(0) == 19 || eapOB.eaList[j].GetNum(0) == 9 || eapOB.eaList[j].GetNum(0) == 20 ||
                                                       eapOB.eaList[j].GetNum(0) == 24 || eapOB.eaList[j].GetNum(0) == 40 || eapOB.eaList[j].GetNum(0) == 42 || eapOB.eaList[j].GetNum(0) == 53) && eapOB.eaList[j].GetNum(1) == 6) ||
                                                     ((eapOB.eaList[j].GetNum(0) == 48 || eapOB.eaList[j].GetNum(0) == 53) && eapOB.eaList[j].GetNum(1) == 7) ||
                                                     (eapOB.eaList[j].GetNum(0) == 45 && eapOB.eaList[j].GetNum(1) == 8)))
                                                {
                                                    // Reached when the owner of i is CPU-controlled, a
                                                    // random roll passes, its effect has hit flag 3, and
                                                    // effect j matches the listed GetNum set. The roll
                                                    // is Random.Range(0, 75 + (21 - comlevel * 5) * 10)
                                                    // < 75: comlevel 4 gives a range of 85, so 75 in 85
                                                    // rolls pass; comlevel 1 gives 235; comlevel 5 gives
                                                    // 35, so every roll passes. The roll is drawn before
                                                    // the hit flag test, so a value is consumed even
                                                    // when the flag is not 3. The owner must also be
                                                    // idle, meeting every condition listed here.
                                                    if (plpOB.plList[eapOB.eaList[i].GetID()].GetDash() == false &&
                                                    plpOB.plList[eapOB.eaList[i].GetID()].GetJump() == false &&
                                                    plpOB.plList[eapOB.eaList[i].GetID()].GetAirDashTime() <= 0 &&
                                                    plpOB.plList[eapOB.eaList[i].GetID()].GetAttackNum() < 5 &&
                                                    plpOB.plList[eapOB.eaList[i].GetID()].GetGuardStandTime() <= 0 &&
                                                    plpOB.plList[eapOB.eaList[i].GetID()].GetDamageNum() == 0)
                                                    {
                                                        // The owner first takes the GetHoko() value of its
                                                        // own effect, then HitMutekiSkillAway is triggered
                                                        // for it.
                                                        plpOB.plList[eapOB.eaList[i].GetID()].SetHoko(eapOB.eaList[i].GetHoko());
                                                        plpOB.plList[eapOB.eaList[i].GetID()].HitMutekiSkillAway();
                                                    }
                                                }
                                            }
                                            /// Reset Skill
                                            if (Game_PlayerBorn.plctrl[eapOB.eaList[j].GetID()] == (int)CTRL.CPU && Random.Range(0, 75 + (21 - Title_ButtonCtrl.comlevel * 5) * 10) < 75 && eapOB.eaList[j].GetHitFlag() == 3)
                                            {
                                                /// Do not if the opponent's Reach & Force Skill
                                                if ((eapOB.eaList[i].GetNum(0) == 33 && (eapOB.eaList[i].GetNum(1) == 2 || eapOB.eaList[i].GetNum(1) == 3)) ||
                                                     ((eapOB.eaList[i].GetNum(0) == 0 || eapOB.eaList[i].GetNum(0) == 11 || eapOB.eaList[i].GetNum(0) == 1 || eapOB.eaList[i].GetNum(0) == 12 ||
                                                       eapOB.eaList[i].GetNum(0) == 2 || eapOB.eaList[i].GetNum(0) == 13 || eapOB.eaList[i].GetNum(0) == 3 || eapOB.eaList[i].GetNum(0) == 14 ||
                                                       eapOB.eaList[i].GetNum(0) == 9 || eapOB.eaList[i].GetNum(0) == 20 || eapOB.eaList[i].GetNum(0) == 23 || eapOB.eaList[i].GetNum(0) == 24 || eapOB.eaList[i].GetNum(0) == 27 || eapOB.eaList[i].GetNum(0) == 31 ||
                                                       eapOB.eaList[i].GetNum(0) == 32 || eapOB.eaList[i].GetNum(0) == 38 || eapOB.eaList[i].GetNum(0) == 43 ||
                                                       eapOB.eaList[i].GetNum(0) == 44 || eapOB.eaList[i].GetNum(0) == 46 || eapOB.eaList[i].GetNum(0) == 49 || eapOB.eaList[i].GetNum(0) == 53 || eapOB.eaList[i].GetNum(0) == 54) && eapOB.eaList[i].GetNum(1) == 5) ||
                                                     (((eapOB.eaList[i].GetNum(0) == 8 || eapOB.eaList[i].GetNum(0) == 19 || eapOB.eaList[i].GetNum(0) == 9 || eapOB.eaList[i].GetNum(0) == 20 ||
                                                       eapOB.eaList[i].GetNum(0) == 24 || eapOB.eaList[i].GetNum(0) == 40 || eapOB.eaList[i].GetNum(0) == 42 || eapOB.eaList[i].GetNum(0) == 53) && eapOB.eaList[i].GetNum(1) == 6) ||
                                                     ((eapOB.eaList[i].GetNum(0) == 48 || eapOB.eaList[i].GetNum(0) == 53) && eapOB.eaList[i].GetNum(1) == 7) ||
                                                     (eapOB.eaList[i].GetNum(0) == 45 && eapOB.eaList[i].GetNum(1) == 8)))
                                                {
                                                    // Same idle conditions as for the owner of i,
                                                    // checked here on the owner of j after its own CPU
                                                    // roll and flag test.
                                                    if (
                                                    plpOB.plList[eapOB.eaList[j].GetID()].GetDash() == false &&
                                                    plpOB.plList[eapOB.eaList[j].GetID()].GetJump() == false &&
                                                    plpOB.plList[eapOB.eaList[j].GetID()].GetAirDashTime() <= 0 &&
                                                    plpOB.plList[eapOB.eaList[j].GetID()].GetAttackNum() < 5 &&
                                                    plpOB.plList[eapOB.eaList[j].GetID()].GetGuardStandTime() <= 0 &&
                                                    plpOB.plList[eapOB.eaList[j].GetID()].GetDamageNum() == 0)
                                                    {
                                                        // As in the mirrored case, the owner takes its
                                                        // effect's GetHoko() value before
                                                        // HitMutekiSkillAway.
                                                        plpOB.plList[eapOB.eaList[j].GetID()].SetHoko(eapOB.eaList[j].GetHoko());
                                                        plpOB.plList[eapOB.eaList[j].GetID()].HitMutekiSkillAway();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                /// Effect & Player
                for (int i = 0; i < plMax; i++)
                {
                    // The effect-against-player pass tests each living player that has not won
                    // against every effect. Only the player's head box, plColHead, is used here;
                    // the body box is used only in the player-pair pass.
                    if (plpOB.plList[i].GetDie() == false && plpOB.plList[i].GetWin() == false)
                    {
                        // Every effect is visited for each player. The pair is not deduplicated as
                        // in the first pass because the two sides are different kinds of object.
                        for (int j = 0; j < eaMax; j++)
                        {
                            // An effect may reach player i only when its owner is alive and has
                            // not won, is not i itself, and, with teamf set, belongs to the other
                            // team by the same ID / 2 rule.
                            if (plpOB.plList[eapOB.eaList[j].GetID()].GetDie() == false && plpOB.plList[eapOB.eaList[j].GetID()].GetWin() == false && i != eapOB.eaList[j].GetID() && (Game_FinishJudge.teamf == false || i / 2 != eapOB.eaList[j].GetID() / 2))
                            {
                                hitColFlag[0] = false;
                                // Same inclusive overlap test as the first pass, between effect j
                                // and player i's head box.
                                if (-(eaCol[j][1].x / 2 + plColHead[i][1].x / 2) <= eaCol[j][0].x - plColHead[i][0].x && eaCol[j][1].x / 2 + plColHead[i][1].x / 2 >= eaCol[j][0].x - plColHead[i][0].x &&
                                    -(eaCol[j][1].y / 2 + plColHead[i][1].y / 2) <= eaCol[j][0].y - plColHead[i][0].y && eaCol[j][1].y / 2 + plColHead[i][1].y / 2 >= eaCol[j][0].y - plColHead[i][0].y &&
                                    -(eaCol[j][1].z / 2 + plColHead[i][1].z / 2) <= eaCol[j][0].z - plColHead[i][0].z && eaCol[j][1].z / 2 + plColHead[i][1].z / 2 >= eaCol[j][0].z - plColHead[i][0].z) hitColFlag[0] = true;
                                /// Damage
                                if (hitColFlag[0] == true && plpOB.plList[i].GetHitFlag(0) != 0 && eapOB.eaList[j].GetHitFlag() != 0 && plpOB.plList[i].GetDamageNum() != 1 && plpOB.plList[i].GetDamageNum() != 9 && plpOB.plList[i].GetReversalTime() <= 0 && (eapOB.eaList[j].GetAttackID() == -1 || plpOB.plList[i].GetMutekiAttack(eapOB.eaList[j].GetID(), eapOB.eaList[j].GetAttackID()) <= 0))
                                {
                                    /// Guard
                                    if (eapOB.eaList[j].GetHitFlag() == 1)
                                    {
                                        /// Parried
                                        if ((plpOB.plList[i].GetDash() == true || (plpOB.plList[i].GetBackStep() == true && plpOB.plList[i].GetBackStepGuard() == true)) && eapOB.eaList[j].GetAttackOffsetRank() == 0)
                                        {
                                            /// Parried SE
                                            soundM.sePlay(16, 0.075f * Title_ButtonCtrl.sevol);
                                            /// Set CPU Target
                                            if (Game_PlayerBorn.plctrl[i] == (int)CTRL.CPU)
                                            {
                                                // This parry branch needs an effect hit flag of 1,
                                                // an offset rank of 0, and player i either dashing
                                                // or back stepping with back-step guard set. Getting
                                                // this far also required both hit flags non-zero, a
                                                // damage number other than 1 or 9, no reversal time
                                                // left, and no registration of this attack yet. When
                                                // i is CPU-controlled, i and the attacker set each
                                                // other as targets.
                                                plpOB.plList[i].SetCpuTarget(eapOB.eaList[j].GetID());
                                                plpOB.plList[eapOB.eaList[j].GetID()].SetCpuTarget(i);
                                            }
                                            /// Cancel Movement
                                            if (plpOB.plList[i].GetDash() == true) plpOB.plList[i].HitDashStop(true);
                                            else if (plpOB.plList[i].GetBackStep() == true) plpOB.plList[i].SetBackStepGuard(false);
                                            /// Parried Damage
                                            plpOB.plList[i].HitMutekiAttack(eapOB.eaList[j].GetID(), eapOB.eaList[j].GetAttackID());
                                            /// HitStop
                                            if (eapOB.eaList[j].GetTrace())
                                            {
                                                // As in a clash, hit stop of 10 for both sides needs
                                                // GetTrace() on the effect. The parry still
                                                // registers the attack and pushes player i when the
                                                // effect does not trace.
                                                plpOB.plList[i].SetHitStopTime(10);
                                                plpOB.plList[eapOB.eaList[j].GetID()].SetHitStopTime(10);
                                            }
                                            /// KnockBack
                                            if (plpOB.plList[i].GetPos().x < plpOB.plList[eapOB.eaList[j].GetID()].GetPos().x)
                                            {
                                                // Player i is pushed whether or not the effect
                                                // traces: by 22 when the attacker lies beyond scrx +
                                                // 176, otherwise by 12. Example: i at 0, attacker at
                                                // 300 and scrx 100 give 22, since 300 > 276. The
                                                // attacker is pushed back only when its effect
                                                // traces.
                                                if (plpOB.plList[eapOB.eaList[j].GetID()].GetPos().x > Game_FieldScrl.scrx + 176f) plpOB.plList[i].SetReverseKnockBackTime(22);
                                                else plpOB.plList[i].SetReverseKnockBackTime(12);
                                                if (eapOB.eaList[j].GetTrace() == true)
                                                {
                                                    // The attacker, on the right, gets -22 when player i
                                                    // lies below scrx - 176, otherwise -12.
                                                    if (plpOB.plList[i].GetPos().x < Game_FieldScrl.scrx - 176f) plpOB.plList[eapOB.eaList[j].GetID()].SetReverseKnockBackTime(-22);
                                                    else plpOB.plList[eapOB.eaList[j].GetID()].SetReverseKnockBackTime(-12);
                                                }
                                            }
                                            else
                                            {
                                                if (eapOB.eaList[j].GetTrace() == true)
                                                {
                                                    // Equal x positions take this branch, so player i is
                                                    // then treated as the right side.
                                                    if (plpOB.plList[i].GetPos().x > Game_FieldScrl.scrx + 176f) plpOB.plList[eapOB.eaList[j].GetID()].SetReverseKnockBackTime(22);
                                                    else plpOB.plList[eapOB.eaList[j].GetID()].SetReverseKnockBackTime(12);
                                                }
                                                // Left-side rule for player i: -22 when the attacker
                                                // lies below scrx - 176, otherwise -12.
                                                if (plpOB.plList[eapOB.eaList[j].GetID()].GetPos().x < Game_FieldScrl.scrx - 176f) plpOB.plList[i].SetReverseKnockBackTime(-22);
                                                else plpOB.plList[i].SetReverseKnockBackTime(-12);
                                            }
                                            /// Reset Attack
                                            if (eapOB.eaList[j].GetTrace() == true) plpOB.plList[eapOB.eaList[j].GetID()].AttackHitReset();
                                            /// Destroy
                                            if (eapOB.eaList[j].GetAttackShotDestroyFlug() == true) eapOB.eaList[j].HitHitDestroy();
                                            /// Hit Effect Bron
                                            /// Type0 White
                                            ebpOB.EffectBBorn(new int[] { -1, 1, 3 }, (plColHead[i][0].x + eaCol[j][0].x) / 2, (plColHead[i][0].y + eaCol[j][0].y) / 2, (plColHead[i][0].z + eaCol[j][0].z) / 2, 1, eapOB.eaList[j].GetID(), -1, 2, new float[] { 0, 0, 0, 0, 0 });
                                            /// 死ねぇ
                                            if (eapOB.eaList[j].GetNum(0) == 30 && eapOB.eaList[j].GetNum(1) == 6 && eapOB.eaList[j].GetTime() < 3611) eapOB.eaList[j].SetTime(3611);
                                            /// Weak Stop
                                            if (((eapOB.eaList[j].GetNum(0) == 31 || eapOB.eaList[j].GetNum(0) == 53) && eapOB.eaList[j].GetNum(1) == 5) && eapOB.eaList[j].GetTime() < 31) eapOB.eaList[j].SetTime(31);
                                        }
                                        else
                                        {
                                            /// Set CPU Skill
                                            if (Game_PlayerBorn.plctrl[i] == (int)CTRL.CPU)
                                            {
                                                /// Set CPU Target
                                                plpOB.plList[i].SetCpuTarget(eapOB.eaList[j].GetID());
                                                // A non-parried hit with flag 1 on a CPU player
                                                // picks a reaction into ctn. The first branch below
                                                // covers a busy player: dashing, jumping with no air
                                                // moves left, air dashing, attacking, in guard stand
                                                // time, or taking damage.
                                                plpOB.plList[eapOB.eaList[j].GetID()].SetCpuTarget(i);

                                                /// Branch CPU Skill
                                                if (plpOB.plList[i].GetDash() == true || ((plpOB.plList[i].GetJump() == true && plpOB.plList[i].GetAirMoveCount() <= 0) ||
                                                    plpOB.plList[i].GetAirDashTime() > 0 || plpOB.plList[i].GetAttackNum() != 0 || plpOB.plList[i].GetGuardStandTime() > 0 || plpOB.plList[i].GetDamageNum() != 0))
                                                {
                                                    /// No Jump Away
                                                    if (plpOB.plList[i].GetMutekiSkill() == true && plpOB.plList[i].GetDash() == false &&
                                                        plpOB.plList[i].GetJump() == false && plpOB.plList[i].GetAirDashTime() <= 0 &&
                                                        plpOB.plList[i].GetAttackNum() < 5 && plpOB.plList[i].GetGuardStandTime() <= 0 &&
                                                        plpOB.plList[i].GetDamageNum() == 0)
                                                    {
                                                        /// Normal
                                                        if (plpOB.plList[i].GetJump() == false && plpOB.plList[i].GetAttackNum() == 0 &&
                                                            plpOB.plList[i].GetGuardStandTime() <= 0 && plpOB.plList[i].GetDamageNum() == 0)
                                                        {
                                                            // Roll over 85 + (21 - comlevel * 5) * 10: below 10
                                                            // picks skill away, 10 to 84 picks guard, and
                                                            // anything higher does nothing. comlevel 4 gives a
                                                            // range of 85, so 10 rolls skill away and 75 guard.
                                                            // comlevel 2 gives 195, split 10, 75 and 110.
                                                            int ctRand = Random.Range(0, 85 + (21 - Title_ButtonCtrl.comlevel * 5) * 10);
                                                            if (ctRand < 10) ctn = 2; /// Skill Away
                                                            else if (ctRand < 85) ctn = 3; /// Guard
                                                            else ctn = 0; /// Nothing
                                                        }
                                                        else
                                                        {
                                                            // Shorter roll of 10 + (21 - comlevel * 5) * 10,
                                                            // where only skill away can be picked. comlevel 4
                                                            // gives a range of 20, so half the rolls pick it.
                                                            int ctRand = Random.Range(0, 10 + (21 - Title_ButtonCtrl.comlevel * 5) * 10);
                                                            if (ctRand < 10) ctn = 2; /// Skill Away
                                                            else ctn = 0; /// Nothing
                                                        }
                                                    }
                                                    else if (plpOB.plList[i].GetJump() == false && plpOB.plList[i].GetAttackNum() == 0 &&
                                                        plpOB.plList[i].GetGuardStandTime() <= 0 && plpOB.plList[i].GetDamageNum() == 0)
                                                    {
                                                        // Guard-or-nothing roll of the same shape as in the
                                                        // guard branch of the first pass: 75 out of 75 + (21
                                                        // - comlevel * 5) * 10 rolls pick guard.
                                                        int ctRand = Random.Range(0, 75 + (21 - Title_ButtonCtrl.comlevel * 5) * 10);
                                                        if (ctRand < 75) ctn = 3; /// Guard
                                                        else ctn = 0; /// Nothing
                                                    }
                                                    else ctn = 0; /// Nothing
                                                }
                                                else if (plpOB.plList[i].GetMutekiSkill() == true && plpOB.plList[i].GetDash() == false &&
                                                    plpOB.plList[i].GetJump() == false && plpOB.plList[i].GetAirDashTime() <= 0 &&
                                                    plpOB.plList[i].GetAttackNum() < 5 && plpOB.plList[i].GetGuardStandTime() <= 0 &&
                                                    plpOB.plList[i].GetDamageNum() == 0)
                                                {
                                                    /// Normal
                                                    if (plpOB.plList[i].GetJump() == false && plpOB.plList[i].GetAttackNum() == 0 &&
                                                        plpOB.plList[i].GetGuardStandTime() <= 0 && plpOB.plList[i].GetDamageNum() == 0)
                                                    {
                                                        // Player not busy but with GetMutekiSkill true: same
                                                        // thresholds as the busy case, below 10 for skill
                                                        // away and below 85 for guard.
                                                        int ctRand = Random.Range(0, 85 + (21 - Title_ButtonCtrl.comlevel * 5) * 10);
                                                        if (ctRand < 0) ctn = 1; /// Jump Away
                                                        else if (ctRand < 10) ctn = 2; /// Skill Away
                                                        else if (ctRand < 85) ctn = 3; /// Guard
                                                        else ctn = 0; /// Nothing
                                                    }
                                                    /// No Jump I Attack Guard G
                                                    else
                                                    {
                                                        // Same short skill-away roll as in the busy case,
                                                        // taken when the player is not fully idle.
                                                        int ctRand = Random.Range(0, 10 + (21 - Title_ButtonCtrl.comlevel * 5) * 10);
                                                        if (ctRand < 0) ctn = 1; /// Jump Away
                                                        else if (ctRand < 10) ctn = 2; /// Skill Away
                                                        else ctn = 0; /// Nothing
                                                    }
                                                }
                                                else if (plpOB.plList[i].GetJump() == false && plpOB.plList[i].GetAttackNum() == 0 &&
                                                    plpOB.plList[i].GetGuardStandTime() <= 0 && plpOB.plList[i].GetDamageNum() == 0)
                                                {
                                                    // Without GetMutekiSkill, an idle player can only
                                                    // guard, on a roll below 75.
                                                    int ctRand = Random.Range(0, 75 + (21 - Title_ButtonCtrl.comlevel * 5) * 10);
                                                    if (ctRand < 0) ctn = 1; /// Jump Away
                                                    else if (ctRand < 75) ctn = 3; /// Guard
                                                    else ctn = 0; /// Nothing
                                                }
                                                else
                                                {
                                                    /// Jump I Attack Guard IG
                                                    int ctRand = Random.Range(0, (21 - Title_ButtonCtrl.comlevel * 5) * 10);
                                                    if (ctRand < 0) ctn = 1; /// Jump Away
                                                    else ctn = 0; /// Nothing
                                                }
                                                /// Permit Skill
                                                if (ctn == 2 && plpOB.plList[i].GetSkillBlock() > 0) ctn = 0;
                                                // A picked skill away is dropped while
                                                // GetSkillBlock() is above 0, and a picked guard
                                                // while GetGuardBlock() is above 0. Both fall back
                                                // to 0, so the hit then lands.
                                                if (ctn == 3 && plpOB.plList[i].GetGuardBlock() > 0) ctn = 0;
                                            }
                                            else ctn = 0;  /// Nothing
                                            /// Jump Away
                                            if (ctn == 1) plpOB.plList[i].HitJumpAway();
                                            else if (ctn == 2) plpOB.plList[i].HitMutekiSkillAway();
                                            else if (ctn == 3) plpOB.plList[i].SetGuard(true);

                                            /// Skill Is Successful If Guard Or Nothing
                                            if (ctn == 0 || ctn == 3)
                                            {
                                                /// Reset Reach
                                                plpOB.plList[i].HitMutekiAttack(eapOB.eaList[j].GetID(), eapOB.eaList[j].GetAttackID());

                                                /// HitStop
                                                if (eapOB.eaList[j].GetTrace())
                                                {
                                                    // The hit is applied when ctn is 0 or 3; with 3,
                                                    // SetGuard(true) has already been called before
                                                    // HitDamage. Choices 1 and 2 skip registration, hit
                                                    // stop, destruction and damage, but the two time
                                                    // adjustments after this block still run. A
                                                    // HitDamage result of 1 spawns the hit effect with
                                                    // type argument 2; otherwise a skill-flagged attack
                                                    // uses 1 and any other uses 0.
                                                    plpOB.plList[i].SetHitStopTime(10);
                                                    plpOB.plList[eapOB.eaList[j].GetID()].SetHitStopTime(10);
                                                }
                                                /// Reset Attack
                                                if (eapOB.eaList[j].GetTrace() == true) plpOB.plList[eapOB.eaList[j].GetID()].AttackHitReset();
                                                /// Destroy
                                                if (eapOB.eaList[j].GetAttackShotDestroyFlug() == true) eapOB.eaList[j].HitHitDestroy();

                                                /// Hit
                                                if (plpOB.plList[i].HitDamage(eapOB.eaList[j].GetID(), eapOB.eaList[j].GetHoko(), eapOB.eaList[j].GetTrace(), eapOB.eaList[j].GetAttackPower(), eapOB.eaList[j].GetAttackDamage(),
                                                    (eapOB.eaList[j].GetNum(0) == 42 && eapOB.eaList[j].GetNum(1) == 6 && eapOB.eaList[j].GetNum(2) == 0), (eapOB.eaList[j].GetNum(0) == 42 && eapOB.eaList[j].GetNum(1) == 6 && eapOB.eaList[j].GetNum(2) == 1), (eapOB.eaList[j].GetNum(0) == 42 && eapOB.eaList[j].GetNum(1) == 6 && eapOB.eaList[j].GetNum(2) == 2),
                                                    eapOB.eaList[j].GetAttackSkillFlug(), eapOB.eaList[j].GetAttackSound(1)) == 1)
                                                {
                                                    /// Hit Effect Bron Type0 White
                                                    ebpOB.EffectBBorn(new int[] { -1, 1, 3 }, (plColHead[i][0].x + eaCol[j][0].x) / 2, (plColHead[i][0].y + eaCol[j][0].y) / 2, (plColHead[i][0].z + eaCol[j][0].z) / 2, 1, eapOB.eaList[j].GetID(), -1, 2, new float[] { 0, 0, 0, 0, 0 });
                                                }
                                                else if (eapOB.eaList[j].GetAttackSkillFlug()) ebpOB.EffectBBorn(new int[] { -1, 1, 3 }, (plColHead[i][0].x + eaCol[j][0].x) / 2, (plColHead[i][0].y + eaCol[j][0].y) / 2, (plColHead[i][0].z + eaCol[j][0].z) / 2, 1, eapOB.eaList[j].GetID(), -1, 1, new float[] { 0, 0, 0, 0, 0 });
                                                else ebpOB.EffectBBorn(new int[] { -1, 1, 3 }, (plColHead[i][0].x + eaCol[j][0].x) / 2, (plColHead[i][0].y + eaCol[j][0].y) / 2, (plColHead[i][0].z + eaCol[j][0].z) / 2, 1, eapOB.eaList[j].GetID(), -1, 0, new float[] { 0, 0, 0, 0, 0 });
                                            }

                                            /// 死ねぇ
                                            if (eapOB.eaList[j].GetNum(0) == 30 && eapOB.eaList[j].GetNum(1) == 6 && eapOB.eaList[j].GetTime() < 3611) eapOB.eaList[j].SetTime(3611);
                                            /// Weak Stop
                                            if (((eapOB.eaList[j].GetNum(0) == 31 || eapOB.eaList[j].GetNum(0) == 53) && eapOB.eaList[j].GetNum(1) == 5) && eapOB.eaList[j].GetTime() < 31) eapOB.eaList[j].SetTime(31);
                                        }
                                    }
                                    else if (eapOB.eaList[j].GetHitFlag() == 2) plpOB.plList[eapOB.eaList[j].GetID()].AttackReachReset();
                                }
                            }
                        }
                    }
                }
                /// Through & Throw
                for (int i = 0; i < plMax - 1; i++)
                {
                    // The player-pair pass visits each unordered pair once, with i < j, and sets
                    // throw reach in both directions plus the body push-apart.
                    for (int j = i + 1; j < plMax; j++)
                    {
                        // Reallocated per pair, so every flag starts false for this pair.
                        hitColFlag = new bool[4];
                        // Throw reach of i onto j is judged only when both are alive and have not
                        // won, share the same jump state, j has damage number 0 and no reversal
                        // time left, and they are not teammates. It tests j's body box against i's
                        // left and right reach boxes with the same inclusive overlap rule. Any
                        // failed condition sets both flags false, so every judged frame writes a
                        // value for this pair.
                        if (plpOB.plList[i].GetDie() == false && plpOB.plList[i].GetWin() == false && plpOB.plList[j].GetDie() == false && plpOB.plList[j].GetWin() == false && plpOB.plList[i].GetJump() == plpOB.plList[j].GetJump() && plpOB.plList[j].GetDamageNum() == 0 && plpOB.plList[j].GetReversalTime() <= 0 && (Game_FinishJudge.teamf == false || i / 2 != j / 2))
                        {
                            // The first argument, 0 or 1, selects the plThrowL or plThrowR result;
                            // the second names the target player.
                            plpOB.plList[i].SetThrowOK(0, j, (-(plColBody[j][1].x / 2 + plThrowL[i][1].x / 2) <= plColBody[j][0].x - plThrowL[i][0].x && plColBody[j][1].x / 2 + plThrowL[i][1].x / 2 >= plColBody[j][0].x - plThrowL[i][0].x &&
                                                                                -(plColBody[j][1].y / 2 + plThrowL[i][1].y / 2) <= plColBody[j][0].y - plThrowL[i][0].y && plColBody[j][1].y / 2 + plThrowL[i][1].y / 2 >= plColBody[j][0].y - plThrowL[i][0].y &&
                                                                                -(plColBody[j][1].z / 2 + plThrowL[i][1].z / 2) <= plColBody[j][0].z - plThrowL[i][0].z && plColBody[j][1].z / 2 + plThrowL[i][1].z / 2 >= plColBody[j][0].z - plThrowL[i][0].z));
                            plpOB.plList[i].SetThrowOK(1, j, (-(plColBody[j][1].x / 2 + plThrowR[i][1].x / 2) <= plColBody[j][0].x - plThrowR[i][0].x && plColBody[j][1].x / 2 + plThrowR[i][1].x / 2 >= plColBody[j][0].x - plThrowR[i][0].x &&
                                                                                -(plColBody[j][1].y / 2 + plThrowR[i][1].y / 2) <= plColBody[j][0].y - plThrowR[i][0].y && plColBody[j][1].y / 2 + plThrowR[i][1].y / 2 >= plColBody[j][0].y - plThrowR[i][0].y &&
                                                                                -(plColBody[j][1].z / 2 + plThrowR[i][1].z / 2) <= plColBody[j][0].z - plThrowR[i][0].z && plColBody[j][1].z / 2 + plThrowR[i][1].z / 2 >= plColBody[j][0].z - plThrowR[i][0].z));
                        }
                        else { plpOB.plList[i].SetThrowOK(0, j, false); plpOB.plList[i].SetThrowOK(1, j, false); }
                        // Reverse direction, j's reach onto i, with the damage and reversal
                        // conditions now read from i as the target. The two directions are
                        // independent: j can reach i while i cannot reach j, for instance when
                        // their pfthreach rows differ.
                        if (plpOB.plList[i].GetDie() == false && plpOB.plList[i].GetWin() == false && plpOB.plList[j].GetDie() == false && plpOB.plList[j].GetWin() == false && plpOB.plList[i].GetJump() == plpOB.plList[j].GetJump() && plpOB.plList[i].GetDamageNum() == 0 && plpOB.plList[i].GetReversalTime() <= 0 && (Game_FinishJudge.teamf == false || i / 2 != j / 2))
                        {
                            plpOB.plList[j].SetThrowOK(0, i, (-(plColBody[i][1].x / 2 + plThrowL[j][1].x / 2) <= plColBody[i][0].x - plThrowL[j][0].x && plColBody[i][1].x / 2 + plThrowL[j][1].x / 2 >= plColBody[i][0].x - plThrowL[j][0].x &&
                                                                                -(plColBody[i][1].y / 2 + plThrowL[j][1].y / 2) <= plColBody[i][0].y - plThrowL[j][0].y && plColBody[i][1].y / 2 + plThrowL[j][1].y / 2 >= plColBody[i][0].y - plThrowL[j][0].y &&
                                                                                -(plColBody[i][1].z / 2 + plThrowL[j][1].z / 2) <= plColBody[i][0].z - plThrowL[j][0].z && plColBody[i][1].z / 2 + plThrowL[j][1].z / 2 >= plColBody[i][0].z - plThrowL[j][0].z));
                            plpOB.plList[j].SetThrowOK(1, i, (-(plColBody[i][1].x / 2 + plThrowR[j][1].x / 2) <= plColBody[i][0].x - plThrowR[j][0].x && plColBody[i][1].x / 2 + plThrowR[j][1].x / 2 >= plColBody[i][0].x - plThrowR[j][0].x &&
                                                                                -(plColBody[i][1].y / 2 + plThrowR[j][1].y / 2) <= plColBody[i][0].y - plThrowR[j][0].y && plColBody[i][1].y / 2 + plThrowR[j][1].y / 2 >= plColBody[i][0].y - plThrowR[j][0].y &&
                                                                                -(plColBody[i][1].z / 2 + plThrowR[j][1].z / 2) <= plColBody[i][0].z - plThrowR[j][0].z && plColBody[i][1].z / 2 + plThrowR[j][1].z / 2 >= plColBody[i][0].z - plThrowR[j][0].z));
                        }
                        else { plpOB.plList[j].SetThrowOK(0, i, false); plpOB.plList[j].SetThrowOK(1, i, false); }

                        /// Cross
                        if (plpOB.plList[i].GetDie() == false && plpOB.plList[i].GetWin() == false && plpOB.plList[j].GetDie() == false && plpOB.plList[j].GetWin() == false)
                        {
                            hitColFlag[0] = false;
                            // Body overlap for the push-apart. Unlike throws, it ignores jump
                            // state and team, so teammates push each other too.
                            if (-(plColBody[j][1].x / 2 + plColBody[i][1].x / 2) <= plColBody[j][0].x - plColBody[i][0].x && plColBody[j][1].x / 2 + plColBody[i][1].x / 2 >= plColBody[j][0].x - plColBody[i][0].x &&
                                                                                    -(plColBody[j][1].y / 2 + plColBody[i][1].y / 2) <= plColBody[j][0].y - plColBody[i][0].y && plColBody[j][1].y / 2 + plColBody[i][1].y / 2 >= plColBody[j][0].y - plColBody[i][0].y &&
                                                                                    -(plColBody[j][1].z / 2 + plColBody[i][1].z / 2) <= plColBody[j][0].z - plColBody[i][0].z && plColBody[j][1].z / 2 + plColBody[i][1].z / 2 >= plColBody[j][0].z - plColBody[i][0].z) hitColFlag[0] = true;
                            /// Cross PL A
                            if (hitColFlag[0] == true && plpOB.plList[i].GetHitFlag(1) != 0 && plpOB.plList[j].GetHitFlag(1) != 0 && plpOB.plList[i].GetDamageNum() != 9 && plpOB.plList[j].GetDamageNum() != 9)
                            {
                                // Both players need a non-zero body hit flag, hit flag index 1,
                                // and a damage number other than 9. Each moves by half the x
                                // overlap: the one with the smaller center x moves toward negative
                                // x, the other toward positive x. Half the overlap is (size_i +
                                // size_j) / 4 minus half the center gap. Example: widths 40 and 40
                                // with centers 0 and 30 overlap by 10, so each moves 5, ending 40
                                // apart with edges touching.
                                if (plColBody[i][0].x < plColBody[j][0].x)
                                {
                                    // plColBody is not rebuilt after PlusPosX, so later pairs in
                                    // this frame still measure from the positions read at the
                                    // start of the frame.
                                    plpOB.plList[i].PlusPosX(-(plColBody[j][1].x / 4 + plColBody[i][1].x / 4 - Mathf.Abs(plColBody[j][0].x / 2 - plColBody[i][0].x / 2)));
                                    plpOB.plList[j].PlusPosX(plColBody[j][1].x / 4 + plColBody[i][1].x / 4 - Mathf.Abs(plColBody[j][0].x / 2 - plColBody[i][0].x / 2));
                                }
                                else
                                {
                                    // Equal centers fall into this branch, pushing i toward
                                    // positive x and j toward negative x by (size_i + size_j) / 4
                                    // each.
                                    plpOB.plList[i].PlusPosX(plColBody[j][1].x / 4 + plColBody[i][1].x / 4 - Mathf.Abs(plColBody[j][0].x / 2 - plColBody[i][0].x / 2));
                                    plpOB.plList[j].PlusPosX(-(plColBody[j][1].x / 4 + plColBody[i][1].x / 4 - Mathf.Abs(plColBody[j][0].x / 2 - plColBody[i][0].x / 2)));
                                }
                            }
                        }
                    }
                }
                /*///////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////
                /// Judgment End
                /////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////*/
            }
        }
    }
}
