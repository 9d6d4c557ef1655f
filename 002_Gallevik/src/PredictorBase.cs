/// <summary>
/// Common base of the weka predictors.
/// </summary>
abstract class PredictorBase
{
}
