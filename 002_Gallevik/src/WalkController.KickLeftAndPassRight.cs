/*
 * Scripts three leg motions as functions of an integer step counter; each returns Running until
 * its last scheduled step and Completed from then on. Every motion sends a degree target,
 * converted with Angle.FromDegrees, and a peak motor speed to each listed joint through
 * HingeControlFunctions.MoveToWithGain, with the speed formed as a per-joint multiplier times a
 * gain. KickLeftLong reads its angles, gains and frame durations from one table and issues each
 * frame on a single computed step. KickLeft does the same with literal angles at three fixed
 * steps, while FPassRight re-issues the same targets on every step inside each range. None of the
 * methods keeps state between calls, so only the step passed in decides what is commanded.
 */
using System;
using TinMan;

internal sealed partial class WalkController
{
    /// <summary>
    /// Plays a six-frame table-driven kick: ready pose before step 40, one frame of joint commands
    /// on each computed trigger step, then a stance command on the final step. Trigger steps build
    /// up as running sums of duration slots, so a frame's step depends on every earlier duration.
    /// </summary>
    public StepResult KickLeftLong(int step)
    {
        // Holds 78 values as six 13-value frames. For frame k, slots 13k to 13k+10 are joint
        // angles in degrees, slot 13k+11 is the gain and slot 13k+12 is the step gap to the next
        // frame. The last gap, slot 77, only sets the final stance and completion step. Changing
        // one gap therefore shifts all later frames.
        var keyframes = new[]
        {
            -2.13817694743079, 7.30117206056658, -4.47484561823069, 4.39834874514414, -15.2403427400813,
            12.2026172821423, -5.79344996986606, 40.2589800806059, -14.9602381381952, -1.66998308602254,
            -81.3339993848159, 11.0277421064804, 16.0377025101509, -2.75382235075991, 9.22630426158499,
            -0.484629569800859, 11.4485340637381, -18.2887954280193, 10.6922504895796, -10.2055061702642,
            38.7466780444358, -9.71726017199331, -7.7796545381563, -67.5418546365303, 5.00713385735039,
            5.28011642968292, -1.47085723489098, -4.77438103816211, 3.22743458171721, -11.6430287252382,
            53.1739854580599, 6.55494617976013, -23.1759660179615, -38.5635008334944, 3.73031447256463,
            -15.7871123518735, -0.323215648216749, 7.11849420756026, 1.09824655861512, -4.54110561103612,
            -6.58607597583258, -22.0683395136467, -12.5267322927372, 66.2467590473807, 7.69043834819014,
            -9.76773155702642, -32.0131940697382, -1.34176453265444, -43.8874330906605, -9.72097094949375,
            10.8776030991588, 27.4354245920831, -4.43315569098722, -1.78797107831946, -22.7049847192621,
            -9.59813292073011, 83.7283148894684, 8.26874714869482, -21.7273199244995, -22.9641695599837,
            -3.43066842641248, -40.1897861171466, -5.80940314792534, 8.84843038527687, 5.61715860460752,
            -5.92538568048058, -6.96563634600753, -21.1830302193682, -16.7442665015089, 78.8211205079317,
            2.66471978354489, -20.6421538924995, -22.889658156731, -0.547509426506008, -37.2206134610905,
            -7.7042294399367, 1.90568895447332, 2.69497261321869
        };

        var gain = 3.0;
        // Anchors the schedule. With the table's gaps truncated to 16, 5, 1, 27, 5 and 2, the
        // frames fire at steps 40, 56, 61, 62, 89 and 94, and the stance and completion step is
        // 96.
        var startStep = 40;

        // Strict less-than: steps up to 39 re-issue the ready pose on every call, while step 40
        // issues frame 0 and no ready pose.
        if (step < startStep)
        {
            MoveToReadyPose();
        }

        // Each frame fires on exactly one step through equality. If the caller skips that step
        // value, the frame's commands are never sent. Between trigger steps this method issues no
        // joint command at all.
        if (step == startStep)
        {
            // The frame's gain, slot 11, scales every peak speed in the block. For example, LLJ5
            // below gets 5.0 × 11.03 ≈ 55.1.
            gain = keyframes[11];
            /* Hip */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ1,
                target: Angle.FromDegrees(keyframes[0]),
                peakMotorSpeed: (1.5*gain));
            // LLJ1 reads the same slot as RLJ1, so both hip joints always receive one shared
            // angle, and the table holds 11 angles rather than 12 per frame.
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ1,
                target: Angle.FromDegrees(keyframes[0]),
                peakMotorSpeed: (1.5*gain));

            /* SideHipR */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ2,
                target: Angle.FromDegrees(keyframes[1]),
                peakMotorSpeed: (1.5*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ3,
                target: Angle.FromDegrees(keyframes[2]),
                peakMotorSpeed: (1.5*gain));

            /* SideHipL */
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ2,
                target: Angle.FromDegrees(keyframes[3]),
                peakMotorSpeed: (1.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ3,
                target: Angle.FromDegrees(keyframes[4]),
                peakMotorSpeed: (1.0*gain));

            /* Ankle */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ5,
                target: Angle.FromDegrees(keyframes[5]),
                peakMotorSpeed: (1.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ6,
                target: Angle.FromDegrees(keyframes[6]),
                peakMotorSpeed: (1.0*gain));

            // In frames 0 and 1 the LLJ5 and LLJ6 multipliers are 5.0, against 1.0 for the right
            // ankle joints, so these two joints are driven at five times the speed limit.
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ5,
                target: Angle.FromDegrees(keyframes[7]),
                peakMotorSpeed: (5.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ6,
                target: Angle.FromDegrees(keyframes[8]),
                peakMotorSpeed: (5.0*gain));

            /* Knee */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ4,
                target: Angle.FromDegrees(keyframes[9]),
                peakMotorSpeed: (1.0*gain));
            // In frames 0 and 1 both knee joints use multiplier 1.0, so their speed limit equals
            // the frame gain.
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ4,
                target: Angle.FromDegrees(keyframes[10]),
                peakMotorSpeed: (1.0*gain));
        }
        // Each gap is cast with (int), which drops the fractional part toward zero. Slot 12, about
        // 16.04, becomes 16, so this frame fires at step 40 + 16 = 56. The conditions are separate
        // ifs, so a zero gap would make two blocks fire on the same step, in source order.
        if (step == startStep + (int) keyframes[12])
        {
            // Slot 24 supplies frame 1's gain; the initial 3.0 is overwritten inside every block
            // before any call reads it.
            gain = keyframes[24];
            /* Hip */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ1,
                target: Angle.FromDegrees(keyframes[13]),
                peakMotorSpeed: (1.5*gain));
            // Again shares slot 13 between RLJ1 and LLJ1.
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ1,
                target: Angle.FromDegrees(keyframes[13]),
                peakMotorSpeed: (1.5*gain));

            /* SideHipR */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ2,
                target: Angle.FromDegrees(keyframes[14]),
                peakMotorSpeed: (1.5*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ3,
                target: Angle.FromDegrees(keyframes[15]),
                peakMotorSpeed: (1.5*gain));

            /* SideHipL */
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ2,
                target: Angle.FromDegrees(keyframes[16]),
                peakMotorSpeed: (1.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ3,
                target: Angle.FromDegrees(keyframes[17]),
                peakMotorSpeed: (1.0*gain));

            /* Ankle */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ5,
                target: Angle.FromDegrees(keyframes[18]),
                peakMotorSpeed: (1.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ6,
                target: Angle.FromDegrees(keyframes[19]),
                peakMotorSpeed: (1.0*gain));

            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ5,
                target: Angle.FromDegrees(keyframes[20]),
                peakMotorSpeed: (5.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ6,
                target: Angle.FromDegrees(keyframes[21]),
                peakMotorSpeed: (5.0*gain));

            /* Knee */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ4,
                target: Angle.FromDegrees(keyframes[22]),
                peakMotorSpeed: (1.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ4,
                target: Angle.FromDegrees(keyframes[23]),
                peakMotorSpeed: (1.0*gain));
        }

        // Frame 2 fires at 56 + (int) slot 25 = 56 + 5 = 61.
        if (step == startStep + (int) keyframes[12] + (int) keyframes[25])
        {
            // From this frame on, the multiplier pattern changes: LLJ2 4.0, LLJ3 8.0, all four
            // ankle joints 2.0, RLJ4 6.0 and LLJ4 8.0. Frames 2 to 5 share this pattern, and only
            // the gain and angle slots differ.
            gain = keyframes[37];
            /* Hip */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ1,
                target: Angle.FromDegrees(keyframes[26]),
                peakMotorSpeed: (1.5*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ1,
                target: Angle.FromDegrees(keyframes[26]),
                peakMotorSpeed: (1.5*gain));

            /* SideHipR */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ2,
                target: Angle.FromDegrees(keyframes[27]),
                peakMotorSpeed: (1.5*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ3,
                target: Angle.FromDegrees(keyframes[28]),
                peakMotorSpeed: (1.5*gain));

            /* SideHipL */
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ2,
                target: Angle.FromDegrees(keyframes[29]),
                peakMotorSpeed: (4.0*gain));
            // With slot 37 at about 7.12, LLJ3's limit here is 8.0 × 7.12 ≈ 57.
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ3,
                target: Angle.FromDegrees(keyframes[30]),
                peakMotorSpeed: (8.0*gain));

            /* Ankle */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ5,
                target: Angle.FromDegrees(keyframes[31]),
                peakMotorSpeed: (2.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ6,
                target: Angle.FromDegrees(keyframes[32]),
                peakMotorSpeed: (2.0*gain));

            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ5,
                target: Angle.FromDegrees(keyframes[33]),
                peakMotorSpeed: (2.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ6,
                target: Angle.FromDegrees(keyframes[34]),
                peakMotorSpeed: (2.0*gain));

            /* Knee */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ4,
                target: Angle.FromDegrees(keyframes[35]),
                peakMotorSpeed: (6.0*gain));
            // LLJ4 uses 8.0 against RLJ4's 6.0, so the left knee gets the higher speed limit in
            // frames 2 to 5.
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ4,
                target: Angle.FromDegrees(keyframes[36]),
                peakMotorSpeed: (8.0*gain));
        }

        // Slot 38 is about 1.10, which truncates to 1, so frame 3 fires at step 62, one step after
        // frame 2 has been commanded.
        if (step == startStep + (int) keyframes[12] + (int) keyframes[25] + (int) keyframes[38])
        {
            // Frame 3 reads its gain from slot 50 and its angles from slots 39 to 49.
            gain = keyframes[50];
            /* Hip */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ1,
                target: Angle.FromDegrees(keyframes[39]),
                peakMotorSpeed: (1.5*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ1,
                target: Angle.FromDegrees(keyframes[39]),
                peakMotorSpeed: (1.5*gain));

            /* SideHipR */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ2,
                target: Angle.FromDegrees(keyframes[40]),
                peakMotorSpeed: (1.5*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ3,
                target: Angle.FromDegrees(keyframes[41]),
                peakMotorSpeed: (1.5*gain));

            /* SideHipL */
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ2,
                target: Angle.FromDegrees(keyframes[42]),
                peakMotorSpeed: (4.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ3,
                target: Angle.FromDegrees(keyframes[43]),
                peakMotorSpeed: (8.0*gain));

            /* Ankle */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ5,
                target: Angle.FromDegrees(keyframes[44]),
                peakMotorSpeed: (2.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ6,
                target: Angle.FromDegrees(keyframes[45]),
                peakMotorSpeed: (2.0*gain));

            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ5,
                target: Angle.FromDegrees(keyframes[46]),
                peakMotorSpeed: (2.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ6,
                target: Angle.FromDegrees(keyframes[47]),
                peakMotorSpeed: (2.0*gain));

            /* Knee */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ4,
                target: Angle.FromDegrees(keyframes[48]),
                peakMotorSpeed: (6.0*gain));
            // Same 6.0 and 8.0 knee multipliers as frame 2, scaled by slot 50.
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ4,
                target: Angle.FromDegrees(keyframes[49]),
                peakMotorSpeed: (8.0*gain));
        }

        // Slot 51 truncates to 27, so frame 4 fires at 62 + 27 = 89, the longest gap in the
        // schedule.
        if (step == startStep + (int) keyframes[12] + (int) keyframes[25] + (int) keyframes[38] + (int) keyframes[51])
        {
            // Frame 4 uses gain slot 63 with angles 52 to 62.
            gain = keyframes[63];
            /* Hip */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ1,
                target: Angle.FromDegrees(keyframes[52]),
                peakMotorSpeed: (1.5*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ1,
                target: Angle.FromDegrees(keyframes[52]),
                peakMotorSpeed: (1.5*gain));

            /* SideHipR */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ2,
                target: Angle.FromDegrees(keyframes[53]),
                peakMotorSpeed: (1.5*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ3,
                target: Angle.FromDegrees(keyframes[54]),
                peakMotorSpeed: (1.5*gain));

            /* SideHipL */
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ2,
                target: Angle.FromDegrees(keyframes[55]),
                peakMotorSpeed: (4.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ3,
                target: Angle.FromDegrees(keyframes[56]),
                peakMotorSpeed: (8.0*gain));

            /* Ankle */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ5,
                target: Angle.FromDegrees(keyframes[57]),
                peakMotorSpeed: (2.0*gain));
            // Right ankle joints again use multiplier 2.0, like the left ones in this frame.
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ6,
                target: Angle.FromDegrees(keyframes[58]),
                peakMotorSpeed: (2.0*gain));

            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ5,
                target: Angle.FromDegrees(keyframes[59]),
                peakMotorSpeed: (2.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ6,
                target: Angle.FromDegrees(keyframes[60]),
                peakMotorSpeed: (2.0*gain));

            /* Knee */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ4,
                target: Angle.FromDegrees(keyframes[61]),
                peakMotorSpeed: (6.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ4,
                target: Angle.FromDegrees(keyframes[62]),
                peakMotorSpeed: (8.0*gain));
        }

        // Slot 64 truncates to 5, so the last table frame fires at 89 + 5 = 94.
        if (step == startStep + (int) keyframes[12] + (int) keyframes[25] + (int) keyframes[38] + (int) keyframes[51] + (int) keyframes[64])
        {
            // Frame 5 reads gain slot 76, the last gain in the table, and angle slots 65 to 75.
            gain = keyframes[76];
            /* Hip */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ1,
                target: Angle.FromDegrees(keyframes[65]),
                peakMotorSpeed: (1.5*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ1,
                target: Angle.FromDegrees(keyframes[65]),
                peakMotorSpeed: (1.5*gain));

            /* SideHipR */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ2,
                target: Angle.FromDegrees(keyframes[66]),
                peakMotorSpeed: (1.5*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ3,
                target: Angle.FromDegrees(keyframes[67]),
                peakMotorSpeed: (1.5*gain));

            /* SideHipL */
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ2,
                target: Angle.FromDegrees(keyframes[68]),
                peakMotorSpeed: (4.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ3,
                target: Angle.FromDegrees(keyframes[69]),
                peakMotorSpeed: (8.0*gain));

            /* Ankle */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ5,
                target: Angle.FromDegrees(keyframes[70]),
                peakMotorSpeed: (2.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ6,
                target: Angle.FromDegrees(keyframes[71]),
                peakMotorSpeed: (2.0*gain));

            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ5,
                target: Angle.FromDegrees(keyframes[72]),
                peakMotorSpeed: (2.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ6,
                target: Angle.FromDegrees(keyframes[73]),
                peakMotorSpeed: (2.0*gain));

            /* Knee */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ4,
                target: Angle.FromDegrees(keyframes[74]),
                peakMotorSpeed: (6.0*gain));
            // This is the last joint command driven by the table; the next step that does anything
            // is the stance step.
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ4,
                target: Angle.FromDegrees(keyframes[75]),
                peakMotorSpeed: (8.0*gain));
        }

        // Final step: 94 + (int) slot 77 = 94 + 2 = 96.
        if (step == startStep + (int) keyframes[12] + (int) keyframes[25] + (int) keyframes[38] + (int) keyframes[51] + (int) keyframes[64] + (int) keyframes[77])
        {
            // Logs the same string-table entry that KickLeft logs at its last frame.
            Console.WriteLine(StringTable.Lookup(-2094384538));
            // Issued once, on step 96 only, so the stance targets are sent a single time at
            // multiplier 2.0.
            MoveToStance(2.0);
        }

        // Uses >=, so step 96 and every later step report Completed. Steps after 96 match no block
        // and send nothing. Editing any gap slot moves this threshold along with the frames.
        return step >= startStep + (int) keyframes[12] + (int) keyframes[25] + (int) keyframes[38] + (int) keyframes[51] + (int) keyframes[64] + (int) keyframes[77]
            ? StepResult.Completed
            : StepResult.Running;
    }

    /// <summary>
    /// Runs a three-frame kick with literal angles and a constant gain: stance before step 10,
    /// frames at steps 10, 30 and 45, and Completed from step 65. Unlike KickLeftLong, none of its
    /// frames commands RLJ1 or LLJ1.
    /// </summary>
    public StepResult KickLeft(int step)
    {
        // Never reassigned, so every peak speed here is multiplier × 3.0. For example, multiplier
        // 5.0 gives 15.0.
        var gain = 3.0;
        var startStep = 10;
        // Each trigger adds the value and then subtracts offset, so offset cancels: the steps are
        // 10 + 0 = 10, 10 + 60 − 40 = 30 and 10 + 75 − 40 = 45.
        const int offset = 40;
        // Steps 0 to 9, and any negative step, re-issue MoveToStance(8.0) on each call; step 10
        // gets frame 0 instead.
        if (step < startStep)
        {
            MoveToStance(8.0);
        }

        // Frame 0 is issued once, at step 10, and like the other frames it relies on the caller
        // passing that exact step value.
        if (step == startStep + offset - offset)
        {
            /* SideHipR */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ2,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.5*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ3,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.5*gain));

            /* SideHipL */
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ2,
                target: Angle.FromDegrees(5.0),
                peakMotorSpeed: (1.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ3,
                target: Angle.FromDegrees(-15.0),
                peakMotorSpeed: (1.0*gain));

            /* Ankle */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ5,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ6,
                target: Angle.FromDegrees(-10.0),
                peakMotorSpeed: (1.0*gain));

            // LLJ5 goes to 30° with limit 15.0 while the right ankle joints get 3.0, the same 5:1
            // split as KickLeftLong's first frames.
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ5,
                target: Angle.FromDegrees(30.0),
                peakMotorSpeed: (5.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ6,
                target: Angle.FromDegrees(-15.0),
                peakMotorSpeed: (5.0*gain));

            /* Knee */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ4,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ4,
                target: Angle.FromDegrees(-40.0),
                peakMotorSpeed: (1.0*gain));
        }

        // Frame 1 fires at step 30, 20 steps after frame 0.
        if (step == startStep + 60 - offset)
        {
            /* SideHipR */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ2,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.5*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ3,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.5*gain));

            /* SideHipL */
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ2,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (4.0*gain));
            // LLJ3 swings from −15° to 50° with limit 24.0 (8.0 × 3.0), the highest in this
            // method.
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ3,
                target: Angle.FromDegrees(50.0),
                peakMotorSpeed: (8.0*gain));

            /* Ankle */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ5,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (2.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ6,
                target: Angle.FromDegrees(-10.0),
                peakMotorSpeed: (2.0*gain));

            // LLJ5 goes from 30° to −40° at limit 6.0, and the right ankle joints also rise to
            // 6.0.
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ5,
                target: Angle.FromDegrees(-40.0),
                peakMotorSpeed: (2.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ6,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (2.0*gain));

            /* Knee */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ4,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (6.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ4,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (8.0*gain));
        }

        // Final frame at step 45; every joint listed here goes to 0°.
        if (step == startStep + 75 - offset)
        {
            // Uses the same lookup key as the log call at KickLeftLong's last step.
            Console.WriteLine(StringTable.Lookup(-2094384538));

            /* SideHipR */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ2,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.5*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ3,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.5*gain));

            /* SideHipL */
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ2,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ3,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.0*gain));

            /* Ankle */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ5,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ6,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.0*gain));

            // Left ankle joints return at 18.0, against 3.0 for the right ones; LLJ4 uses 9.0 and
            // RLJ4 4.5.
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ5,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (6.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ6,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (6.0*gain));

            /* Knee */
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ4,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.5*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ4,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (3.0*gain));
        }

        // Completion is 10 + (95 − 40) = 65. Steps 46 to 64 send no commands yet still return
        // Running, and from 65 on the method returns Completed without sending anything.
        return step >= startStep + (95 - offset) ? StepResult.Completed : StepResult.Running;
    }

    /// <summary>
    /// Drives a right-leg motion through an else-if chain of step ranges, sending the same targets
    /// on every step within a range, then stance from 105 to 125. Because commands repeat for a
    /// whole range, a skipped step value loses nothing here, unlike the two kick methods.
    /// </summary>
    public StepResult FPassRight(int step)
    {
        // Constant for the whole method, so each peak speed is multiplier × 1.5. For example, 6.0
        // gives 9.0 and 8.0 gives 12.0.
        var gain = 1.5;
        // Every step below 20, including negative values, re-issues the zero pose and nothing
        // else.
        if (step < 20)
        {
            MoveToZeroPose();
        }

        else if (step < 24)
        {
            /* SideHipL */
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ2,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.5*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ3,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.5*gain));

            // Steps 20 to 23: the left hip joints go to 0° at 2.25 and RLJ3 to −5°. The right
            // ankle joints get multiplier 5.0, a limit of 7.5, against 1.5 for the other joints.
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ2,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ3,
                target: Angle.FromDegrees(-5.0),
                peakMotorSpeed: (1.0*gain));

            // LLJ6 at 13° and RLJ6 at −13° are set as a mirrored pair in this range.
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ5,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ6,
                target: Angle.FromDegrees(13.0),
                peakMotorSpeed: (1.0*gain));

            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ5,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (5.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ6,
                target: Angle.FromDegrees(-13.0),
                peakMotorSpeed: (5.0*gain));

            /* Knee */
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ4,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ4,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.0*gain));
        }
        else if (step < 40)
        {
            /* SideHipL */
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ2,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.5*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ3,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.5*gain));

            // Steps 24 to 39: RLJ2 moves to −20°, and the right ankle joints go to 24° and 15°.
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ2,
                target: Angle.FromDegrees(-20.0),
                peakMotorSpeed: (1.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ3,
                target: Angle.FromDegrees(-5.0),
                peakMotorSpeed: (1.0*gain));

            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ5,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ6,
                target: Angle.FromDegrees(10.0),
                peakMotorSpeed: (1.0*gain));

            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ5,
                target: Angle.FromDegrees(24.0),
                peakMotorSpeed: (5.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ6,
                target: Angle.FromDegrees(15.0),
                peakMotorSpeed: (5.0*gain));

            /* Knee */
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ4,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.0*gain));
            // RLJ4 bends to −37° here, to −40° in the next range, and returns to 0° at step 60,
            // while LLJ4 stays at 0°.
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ4,
                target: Angle.FromDegrees(-37.0),
                peakMotorSpeed: (1.0*gain));
        }

        else if (step < 60)
        {
            /* SideHipL */
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ2,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.5*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ3,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.5*gain));

            // Steps 40 to 59: RLJ2 eases to −5°, RLJ3 goes to −15° and RLJ5 to 30°. The left-leg
            // targets stay as in the previous range.
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ2,
                target: Angle.FromDegrees(-5.0),
                peakMotorSpeed: (1.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ3,
                target: Angle.FromDegrees(-15.0),
                peakMotorSpeed: (1.0*gain));

            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ5,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ6,
                target: Angle.FromDegrees(10.0),
                peakMotorSpeed: (1.0*gain));

            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ5,
                target: Angle.FromDegrees(30.0),
                peakMotorSpeed: (5.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ6,
                target: Angle.FromDegrees(15.0),
                peakMotorSpeed: (5.0*gain));

            /* Knee */
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ4,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ4,
                target: Angle.FromDegrees(-40.0),
                peakMotorSpeed: (1.0*gain));
        }

        else if (step < 80)
        {
            /* SideHipL */
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ2,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.5*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ3,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.5*gain));

            // Steps 60 to 79: RLJ2 returns to 0° at 6.0 and RLJ3 goes to 20° at 3.0. Both knees
            // straighten at 9.0, and RLJ5 swings to −40°.
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ2,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (4.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ3,
                target: Angle.FromDegrees(20.0),
                peakMotorSpeed: (2.0*gain));

            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ5,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (2.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ6,
                target: Angle.FromDegrees(10.0),
                peakMotorSpeed: (2.0*gain));

            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ5,
                target: Angle.FromDegrees(-40.0),
                peakMotorSpeed: (2.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ6,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (2.0*gain));

            /* Knee */
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ4,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (6.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ4,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (6.0*gain));
        }
        else if (step < 90)
        {
            // Steps 80 to 89 command only RLJ2, to −20° at 9.0. Every other joint receives no
            // command from this method in this range.
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ2,
                target: Angle.FromDegrees(-20.0),
                peakMotorSpeed: (6.0*gain));
        }
        else if (step < 95)
        {
            // Steps 90 to 94 swing RLJ2 to 30° at 12.0 and RLJ3 to 50° at 9.0, the fastest limits
            // in this method, with all other joints left uncommanded.
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ2,
                target: Angle.FromDegrees(30.0),
                peakMotorSpeed: (8.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ3,
                target: Angle.FromDegrees(50.0),
                peakMotorSpeed: (6.0*gain));
        }
        else if (step < 105)
        {
            /* SideHipL */
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ2,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.5*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ3,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.5*gain));

            // Steps 95 to 104 send every listed joint to 0°. The right ankle joints get 9.0, RLJ4
            // 4.5 and LLJ4 2.25.
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ2,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ3,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.0*gain));

            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ5,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ6,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ5,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (6.0*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ6,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (6.0*gain));

            /* Knee */
            HingeControlFunctions.MoveToWithGain(
                part: robot.LLJ4,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (1.5*gain));
            HingeControlFunctions.MoveToWithGain(
                part: robot.RLJ4,
                target: Angle.FromDegrees(0.0),
                peakMotorSpeed: (3.0*gain));
        }

        // This range sits outside the else-if chain but starts where the chain's last range ends
        // at 105, so no step matches both. Steps 105 to 125 re-issue MoveToStance(2.0) on each
        // call.
        if (step >= 105 && step <= 125)
        {
            MoveToStance(2.0);
        }

        // Uses > rather than >=: step 125 still sends stance and reports Running. Completed starts
        // at 126, where no command is sent, and holds for every later step.
        return step > 125 ? StepResult.Completed : StepResult.Running;
    }
}
