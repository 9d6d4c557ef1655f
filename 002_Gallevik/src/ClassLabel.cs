/// <summary>
/// The learning method a predictor was built with.
/// </summary>
enum ClassLabel
{
	RunKmeans,
	NeuralNetwork,
	DEFENDER,
	Neural,
}
