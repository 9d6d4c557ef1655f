/*
 * Scores every player slot to pick who should play the ball. Per-player metrics live in parallel
 * lists indexed by uniform number, with slot 0 as a placeholder, and each evaluation overwrites
 * them in place. FindBestIndex runs EvaluateFromBall, then sums penalties, rewards, side bonuses,
 * normalized distance and weighted normalized angle into costs. ChooseBestSample runs
 * EvaluateSupport on the heard position and picks the lowest adjusted distance. Both read the
 * agent's landmark tracks and kick evaluator, and the getters hand out the live lists, so their
 * contents reflect whichever evaluation ran last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TinMan;
using System.Collections;

/// <summary>
/// This class contains a host of metrics by which to judge a player against the ball
/// </summary>
sealed class TrajectoryPlanner
{
    /// <summary>
    /// Player-to-ball distance per slot; EvaluateSupport adds and subtracts handicaps to it, so
    /// after that call it holds an adjusted score rather than a pure distance.
    /// </summary>
    private List<double> distances;

    private List<double> angles;

    private List<double> penalties;

    private List<double> bonuses;

    private List<double> clearances;

    /// <summary>
    /// Distance scaled by the largest distance in EvaluateFromBall but by 3.0 in EvaluateSupport,
    /// so its scale depends on which evaluation ran last.
    /// </summary>
    private List<double> normalizedDistances;

    /// <summary>
    /// Angle scaled by the largest angle in EvaluateFromBall, or by π in EvaluateSupport.
    /// </summary>
    private List<double> normalizedAngles;

    /// <summary>
    /// Zeroed for every slot at the start of EvaluateSupport and summed into each total cost.
    /// </summary>
    private List<double> rewards;

    private List<double> sideBonuses;

    private List<double> proximityBonuses;

    /// <summary>
    /// An instance of the agent
    /// </summary>
    private SoccerAgent agent;

    /// <summary>
    /// Slot chosen by the last ChooseBestSample; it stays 0 when no slot scores below the 1000
    /// starting bar.
    /// </summary>
    private int bestIndex;

    private int secondIndex;

    /// <summary>
    /// Starting bar for the best-candidate search: a slot must score strictly below it to be
    /// picked.
    /// </summary>
    private double bestValue = 1000.0;

    private double secondValue = 1000.0;

    /// <summary>
    /// One more than the player count so that slot i can be indexed by uniform number i; the cost
    /// and support loops start at 1 and treat slot 0 as a placeholder.
    /// </summary>
    private int count = SituationChecks.PlayerCount + 1;

    public TrajectoryPlanner(SoccerAgent agent)
    {
        // Every list is filled with zeros first, so every index below count is valid for the
        // in-place writes the evaluations make.
        this.InitializeMetrics();
        this.agent = agent;
    }

    /// <summary>
    /// 汇总各项评分，计算每个球员的总代价
    /// </summary>
    /// <returns></returns>
    public List<double> GetTotalCosts()
    {
        List<double> costs = new List<double>(this.count);
        // Slot 0 gets 5000 so it never falls under the eligibility cutoff of 50 in FindBestIndex.
        costs.Add(5000.0);
        for (int i = 1; i < this.count; i++)
        {
            // Angle is weighted 1.6 against distance. Example: penalty 5 for a rank-1 observation,
            // normalized distance 0.4 and normalized angle 0.5 give 5 + 0.4 + 0.8 = 6.2 when
            // rewards and side bonuses are 0.
            costs.Add(this.penalties[i] + this.rewards[i] + this.sideBonuses[i] + this.normalizedDistances[i] + 1.6 * this.normalizedAngles[i]);
        }
        return costs;
    }

    /// <summary>检索player到球的距离列表.</summary>
    /// <returns>Returns a list of double values</returns>
    public List<double> GetDistances()
    {
        // Returns the live list, not a copy, as do the other getters, so a caller's changes affect
        // later cost sums.
        return this.distances;
    }

    /// <summary>检索player的方向值列表.</summary>
    /// <returns></returns>
    public List<double> GetAngles()
    {
        return this.angles;
    }

    /// <summary>检索禁止区域评定列表 </summary>
    /// <returns></returns>
    public List<double> GetPenalties()
    {
        return this.penalties;
    }

    /// <summary>检索奖励值列表</summary>
    /// <returns></returns>
    public List<double> GetBonuses()
    {
        return this.bonuses;
    }

    /// <summary>检索处于防守位置的评估结果列表</summary>
    /// <returns></returns>
    public List<double> GetClearances()
    {
        return this.clearances;
    }

    /// <summary>检索归一化后的距离列表</summary>
    /// <returns></returns>
    public List<double> GetNormalizedDistances()
    {
        return this.normalizedDistances;
    }

    /// <summary>检索归一化后的角度列表</summary>
    /// <returns></returns>
    public List<double> GetNormalizedAngles()
    {
        return this.normalizedAngles;
    }

    /// <summary>检索奖励列表</summary>
    /// <returns></returns>
    public List<double> GetRewards()
    {
        return this.rewards;
    }

    /// <summary>检索侧向加分列表</summary>
    /// <returns></returns>
    public List<double> GetSideBonuses()
    {
        return this.sideBonuses;
    }

    /// <summary>
    /// Returns the slot with the lowest total cost below 50, or 0 when no slot qualifies; an unseen
    /// player's penalty of 50 is itself at the cutoff.
    /// </summary>
    public int FindBestIndex()
    {
        //根据球的位置计算各项指标
        this.EvaluateFromBall(this.agent.BallPosition.Value);
        List<double> costs = this.GetTotalCosts();
        // The test is strict, so a cost of exactly 50 is excluded.
        IEnumerable<double> eligible = from cost in costs
                                       where cost < 50.0
                                       select cost;
        //如果没有人有资格接球，则回归基于距离的默认指数
        if (eligible.Count<double>() == 0)
        {
            // The returned 0 is the placeholder slot, not a player.
            return 0;
        }
        //通过最低评分指数
        return this.GetTotalCosts().IndexOf(eligible.Min());
    }

    /// <summary>
    /// Evaluate the metrics of all the players to find the best support player
    /// </summary>
    /// <param name="ballPosition">The position of the ball</param>
    /// <param name="target">The target that the ball has to be kicked towards</param>
    /// <param name="ballHolder">Player with in possession of the ball</param>
    /// <param name="previousSupporter">The previous supporting player </param>
    /// <returns></returns>
    public int ChooseBestSample(Vector3 ballPosition, int target, int ballHolder, int previousSupporter)
    {
        // Support scoring is measured from the position read from heard messages.
        Vector3 heardPosition = this.agent.ReadHeardMessages().Value;
        // Best-candidate state is reset on each call so a previous pick cannot carry over.
        this.bestIndex = 0;
        this.secondIndex = 0;
        this.bestValue = 1000.0;
        this.secondValue = 1000.0;
        this.EvaluateSupport(heardPosition, target, ballHolder, previousSupporter);
        List<double> candidates = new List<double>(this.count);
        // The placeholder 5000 keeps slot 0 out of the search, which also starts at 1.
        candidates.Add(5000.0);
        for (int i = 1; i < this.count; i++)
        {
            candidates.Add(this.distances[i]);
        }
        for (int i = 1; i < this.count; i++)
        {
            // The strict comparison keeps the first of equal scores: adjusted distances 3.2, 1.1,
            // 1.1 in slots 1 to 3 select slot 2. If every score is 1000 or more, the index stays
            // 0.
            if (candidates[i] < this.bestValue)
            {
                this.bestIndex = i;
                this.bestValue = candidates[i];
            }
        }
        //将由最优指标选择器选择的所有指数分配给正确的变量
        this.agent.PreviousAngle = candidates[this.agent.UniformNumber];
        // These values come from the agent's own slot, so its uniform number must be below count.
        this.agent.SmoothedAngle = this.normalizedAngles[this.agent.UniformNumber];
        this.agent.TargetAngle = this.normalizedDistances[this.agent.UniformNumber];
        //返回最佳支持指数
        return this.bestIndex;
    }

    /// <summary>
    /// 设置各项评估指标的默认值
    /// </summary>
    private void InitializeMetrics()
    {
        this.distances = new List<double>(this.count);
        this.angles = new List<double>(this.count);
        this.penalties = new List<double>(this.count);
        this.bonuses = new List<double>(this.count);
        this.clearances = new List<double>(this.count);
        this.normalizedDistances = new List<double>(this.count);
        this.normalizedAngles = new List<double>(this.count);
        this.rewards = new List<double>(this.count);
        this.sideBonuses = new List<double>(this.count);
        this.proximityBonuses = new List<double>(this.count);
        for (int i = 0; i < this.count; i++)
        {
            this.distances.Add(0.0);
            this.angles.Add(0.0);
            this.penalties.Add(0.0);
            this.bonuses.Add(0.0);
            this.clearances.Add(0.0);
            this.normalizedDistances.Add(0.0);
            this.normalizedAngles.Add(0.0);
            this.rewards.Add(0.0);
            this.sideBonuses.Add(0.0);
            this.proximityBonuses.Add(0.0);
        }
    }

    /// <summary>
    /// Evaluates the metrics for a player in support mode
    /// </summary>
    /// <param name="ballPosition">The position of the ball</param>
    /// <param name="target">Target to kick ball to</param>
    /// <param name="ballHolder">Player in possession of the ball</param>
    /// <param name="previousSupporter">The previous supporting player</param>
    private void EvaluateSupport(Vector3 ballPosition, int target, int ballHolder, int previousSupporter)
    {
        // Any exception is printed and swallowed, leaving the lists partly from this pass and
        // partly from earlier ones.
        try
        {
            // Rewards are zeroed for every slot, slot 0 included, on each support pass.
            for (int i = 0; i < this.count; i++)
            {
                this.rewards[i] = 0.0;
            }
            for (int i = 1; i < this.count; i++)
            {
                ScoredObservation observation = this.agent.LandmarkTracks[i];
                this.distances[i] = Geometry.Distance(observation.offset, ballPosition);
                this.angles[i] = this.agent.KickEvaluator.GetAngleDifference(observation.offset, ballPosition, observation.heading);
                // A rank-1 observation gets +5 when it is over 0.65 from the ball, or when it sits
                // inside the own penalty-area X line within 2 of the centre line in Y.
                if (observation.rank == 1)
                {
                    if (this.distances[i] > 0.65 || (observation.offset.X < SituationChecks.OwnPenaltyAreaX && Math.Abs(observation.offset.Y) < 2.0))
                    {
                        this.distances[i] += 5.0;
                    }
                }
                // Slot 1 is handicapped by 50 whenever the ball is beyond the own penalty-area X
                // line.
                if (i == 1 && ballPosition.X > SituationChecks.OwnPenaltyAreaX)
                {
                    this.distances[i] += 50.0;
                }
                // The roster's attacker gets a head start of 1.0.
                if (i == this.agent.TeamRoster.attackerId)
                {
                    this.distances[i] = this.distances[i] - 1.0;
                }
                // With the ball within 0.5 of the own penalty-area line and wide of a post, a
                // player gets +1 if the ball is closer to that post than the player is.
                if (ballPosition.X < SituationChecks.OwnPenaltyAreaX + 0.5)
                {
                    if (ballPosition.Y > SituationChecks.GoalPostHalfWidth)
                    {
                        double ballToPost = Geometry.Distance(ballPosition, new Vector3(SituationChecks.OwnGoalCentre.X, SituationChecks.GoalPostHalfWidth, 0.0));
                        double playerToPost = Geometry.Distance(observation.offset, new Vector3(SituationChecks.OwnGoalCentre.X, SituationChecks.GoalPostHalfWidth, 0.0));
                        if (ballToPost < playerToPost)
                        {
                            this.distances[i] += 1.0;
                        }
                    }
                    if (ballPosition.Y < SituationChecks.NegativeGoalPostHalfWidth)
                    {
                        double ballToPost = Geometry.Distance(ballPosition, new Vector3(SituationChecks.OwnGoalCentre.X, SituationChecks.NegativeGoalPostHalfWidth, 0.0));
                        double playerToPost = Geometry.Distance(observation.offset, new Vector3(SituationChecks.OwnGoalCentre.X, SituationChecks.NegativeGoalPostHalfWidth, 0.0));
                        if (ballToPost < playerToPost)
                        {
                            this.distances[i] += 1.0;
                        }
                    }
                }
                // Near the opponent goal the test is reversed: +1 when the player is closer to the
                // post than the ball is.
                if (ballPosition.X > SituationChecks.OpponentPenaltyAreaX - 0.5)
                {
                    if (ballPosition.Y > SituationChecks.GoalPostHalfWidth)
                    {
                        double ballToPost = Geometry.Distance(ballPosition, new Vector3(SituationChecks.OpponentGoalCentre.X, SituationChecks.GoalPostHalfWidth, 0.0));
                        double playerToPost = Geometry.Distance(observation.offset, new Vector3(SituationChecks.OpponentGoalCentre.X, SituationChecks.GoalPostHalfWidth, 0.0));
                        if (ballToPost > playerToPost)
                        {
                            this.distances[i] += 1.0;
                        }
                    }
                    if (ballPosition.Y < SituationChecks.NegativeGoalPostHalfWidth)
                    {
                        double ballToPost = Geometry.Distance(ballPosition, new Vector3(SituationChecks.OpponentGoalCentre.X, SituationChecks.NegativeGoalPostHalfWidth, 0.0));
                        double playerToPost = Geometry.Distance(observation.offset, new Vector3(SituationChecks.OpponentGoalCentre.X, SituationChecks.NegativeGoalPostHalfWidth, 0.0));
                        if (ballToPost > playerToPost)
                        {
                            this.distances[i] += 1.0;
                        }
                    }
                }
                // +1.5 when the player is more than 0.1 ahead of the ball in X.
                if (observation.offset.X - ballPosition.X > 0.1)
                {
                    this.distances[i] += 1.5;
                }
                // +10 when the kick evaluator reports the path blocked, applied only while the
                // ball is in the positive-X half.
                if (this.agent.KickEvaluator.IsPathBlocked(observation.offset, ballPosition) && ballPosition.X > 0.0)
                {
                    this.distances[i] += 10.0;
                }
                double ballAngle = this.agent.KickEvaluator.GetAngleDifference(observation.offset, ballPosition, observation.heading);
                double goalAngle = this.agent.KickEvaluator.GetAngleDifference(observation.offset, SituationChecks.OpponentGoalCentre, observation.heading);
                // With the ball inside the opponent penalty-area X line and between the posts, a
                // ball or goal bearing within π/4 of the heading each takes 0.5 off, so a player
                // facing both gains 1.0.
                if (ballPosition.X > SituationChecks.OpponentPenaltyAreaX && Math.Abs(ballPosition.Y) < SituationChecks.GoalPostHalfWidth)
                {
                    if (ballAngle < 0.7853981633974483)
                    {
                        this.distances[i] -= 0.5;
                    }
                    if (goalAngle < 0.7853981633974483)
                    {
                        this.distances[i] -= 0.5;
                    }
                }
            }
            // Fixed divisors apply here, unlike the maximum-based scaling in EvaluateFromBall: an
            // adjusted distance of 4.5 becomes 1.5, and slot 0 is left unchanged.
            for (int i = 1; i < this.count; i++)
            {
                this.normalizedDistances[i] = this.distances[i] / 3.0;
                this.normalizedAngles[i] = this.angles[i] / Math.PI;
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(string.Concat(new string[]
            {
                @"Oops: ",
                ex.Message,
                "\nSource: ",
                ex.Source,
                "\nTrace:  ",
                ex.ToString()
            }));
        }
    }

    /// <summary>
    /// Recomputes penalties, distances, angles and clearances for every slot from the ball
    /// position, then rescales distances and angles by their maxima.
    /// </summary>
    private void EvaluateFromBall(Vector3 ballPosition)
    {
        for (int i = 0; i < this.count; i++)
        {
            ScoredObservation observation = this.agent.LandmarkTracks[i];
            // A range of -1 marks an unseen player: only the penalty of 50 is set, so its
            // distance, angle and clearance keep values from earlier passes.
            if (observation.range == -1.0)
            {
                this.penalties[i] = 50.0;
            }
            else
            {
                this.distances[i] = Geometry.Distance(observation.offset, ballPosition);
                this.angles[i] = this.agent.KickEvaluator.GetAngleDifference(observation.offset, ballPosition, observation.heading);
                if (observation.rank == 1)
                {
                    this.penalties[i] = 5.0;
                }
                else
                {
                    this.penalties[i] = 0.0;
                }
                this.bonuses[i] = 0.0;
                // Slot 1 has no clearance cost at X ≤ -8 and costs 3 per unit beyond that, so X =
                // -5 gives 9.
                if (i == 1)
                {
                    if (observation.offset.X <= -8.0)
                    {
                        this.clearances[i] = 0.0;
                    }
                    else
                    {
                        this.clearances[i] = 3.0 * Math.Abs(observation.offset.X - -8.0);
                    }
                }
                else if (i >= 2 && i < 5)
                {
                    // Slots 2 to 4 cost nothing between X -10.5 and -6.5 and 2 per unit outside
                    // that band, so X = -4 gives 5.
                    if (observation.offset.X >= -10.5 && observation.offset.X <= -6.5)
                    {
                        this.clearances[i] = 0.0;
                    }
                    else if (observation.offset.X < -10.5)
                    {
                        this.clearances[i] = 2.0 * Math.Abs(-10.5 - observation.offset.X);
                    }
                    else
                    {
                        this.clearances[i] = 2.0 * Math.Abs(observation.offset.X - -6.5);
                    }
                }
                else if (observation.offset.X >= -2.0)
                {
                    // Remaining slots cost nothing at X ≥ -2 and 1.5 per unit behind it, so X = -6
                    // gives 6.
                    this.clearances[i] = 0.0;
                }
                else
                {
                    this.clearances[i] = 1.5 * Math.Abs(-2.0 - observation.offset.X);
                }
            }
        }
        // Slot 0 is scaled too. Each value is divided by the list maximum, with 1000 for distance
        // and π for angle used when that maximum is 0; distances 2 and 4 with maximum 4 become 0.5
        // and 1.0.
        for (int i = 0; i < this.count; i++)
        {
            this.normalizedDistances[i] = this.distances[i] / (this.distances.Max() == 0.0 ? 1000.0 : this.distances.Max());
            this.normalizedAngles[i] = this.angles[i] / (this.angles.Max() == 0.0 ? Math.PI : this.angles.Max());
        }
    }
}
