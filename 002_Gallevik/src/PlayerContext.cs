/*
 * Base for role behaviours: it holds the brain, walk controller, localiser and situation checks
 * passed in at construction. It exposes the brain's ball position, ball polar, uniform number,
 * current motion, and landmark and opponent track lists, and each accessor reads the brain at call
 * time.
 */
using System.Collections.Generic;
using TinMan;

class PlayerContext
{
    protected PlayerBrain state;

    protected WalkController walker;

    protected SituationChecks geometry;

    protected ParticleLocaliser localizer;

    public PlayerContext(int agentID, PlayerBrain _state, WalkController _walker, ParticleLocaliser _localizer, SituationChecks _geometry)
    {
        state = _state;
        walker = _walker;
        localizer = _localizer;
        geometry = _geometry;
    }

    public Vector3? BallPosition()
    {
        return state.BallPosition;
    }

    public Polar? BallPolar()
    {
        return state.BallPolar;
    }

    public int PlayerNumber()
    {
        return state.UniformNumber;
    }

    public PlayerMotion CurrentAction()
    {
        return state.CurrentBehaviour;
    }

    public List<ScoredObservation> Markers()
    {
        return state.LandmarkTracks;
    }

    public List<ScoredObservation> OtherMarkers()
    {
        return state.OpponentTracks;
    }
}
