/*
 * Loads a serialized Weka MultilayerPerceptron once and classifies one set of nineteen numeric
 * inputs against it. Callers set inputs through the Feature01 to Feature19 setter overloads, call
 * Classify, then read Result, which holds the class value with the highest predicted probability
 * together with that probability. Classify rebuilds the same attribute header on every call:
 * nineteen numeric attributes followed by a nominal class attribute with nine values. Inputs
 * persist between calls, so any not set again keep their last value, starting at 0.
 */
using weka.classifiers.functions;
using weka.core;
using weka.core.converters;

internal sealed class NeuralPolicy : PredictorBase {
	/// <summary>
	/// Set to ClassLabel.NeuralNetwork by Initialize and only read back through Label.
	/// </summary>
	private ClassLabel label;

	/// <summary>
	/// Loaded once by the constructor and used by every Classify call.
	/// </summary>
	private MultilayerPerceptron model;

	/// <summary>
	/// The nineteen input slots are copied into the instance in numeric order, so their order must
	/// match the attribute list built in Classify and the attribute order the model expects.
	/// </summary>
	private double feature01;

	private double feature02;

	private double feature03;

	private double feature04;

	private double feature05;

	private double feature06;

	private double feature07;

	private double feature08;

	private double feature09;

	private double feature10;

	private double feature11;

	private double feature12;

	private double feature13;

	private double feature14;

	private double feature15;

	private double feature16;

	private double feature17;

	private double feature18;

	private double feature19;

	/// <summary>
	/// Null until a Classify call succeeds; Classify clears it first, so after a failed call it is
	/// null again.
	/// </summary>
	private ScoredItem result;

	/// <summary>
	/// Initialize runs first so every input starts at 0 before the model is read; a read failure or
	/// a model of another type throws out of the constructor, since nothing here catches it.
	/// </summary>
	public NeuralPolicy(string modelPath) {
		Initialize();
		model = (MultilayerPerceptron)SerializationHelper.read(modelPath);
		return;
	}

	public ClassLabel Label {
		get {
			return label;
		}
	}

	/// <summary>
	/// Each input has a get overload with no argument and a set overload with one; setting only
	/// stores the value and does not classify.
	/// </summary>
	public double Feature01() {
		return feature01;
	}

	public void Feature01(double value) {
		feature01 = value;
		return;
	}

	public double Feature02() {
		return feature02;
	}

	public void Feature02(double value) {
		feature02 = value;
		return;
	}

	public double Feature03() {
		return feature03;
	}

	public void Feature03(double value) {
		feature03 = value;
		return;
	}

	public double Feature04() {
		return feature04;
	}

	public void Feature04(double value) {
		feature04 = value;
		return;
	}

	public double Feature05() {
		return feature05;
	}

	public void Feature05(double value) {
		feature05 = value;
		return;
	}

	public double Feature06() {
		return feature06;
	}

	public void Feature06(double value) {
		feature06 = value;
		return;
	}

	public double Feature07() {
		return feature07;
	}

	public void Feature07(double value) {
		feature07 = value;
		return;
	}

	public double Feature08() {
		return feature08;
	}

	public void Feature08(double value) {
		feature08 = value;
		return;
	}

	public double Feature09() {
		return feature09;
	}

	public void Feature09(double value) {
		feature09 = value;
		return;
	}

	public double Feature10() {
		return feature10;
	}

	public void Feature10(double value) {
		feature10 = value;
		return;
	}

	public double Feature11() {
		return feature11;
	}

	public void Feature11(double value) {
		feature11 = value;
		return;
	}

	public double Feature12() {
		return feature12;
	}

	public void Feature12(double value) {
		feature12 = value;
		return;
	}

	public double Feature13() {
		return feature13;
	}

	public void Feature13(double value) {
		feature13 = value;
		return;
	}

	public double Feature14() {
		return feature14;
	}

	public void Feature14(double value) {
		feature14 = value;
		return;
	}

	public double Feature15() {
		return feature15;
	}

	public void Feature15(double value) {
		feature15 = value;
		return;
	}

	public double Feature16() {
		return feature16;
	}

	public void Feature16(double value) {
		feature16 = value;
		return;
	}

	public double Feature17() {
		return feature17;
	}

	public void Feature17(double value) {
		feature17 = value;
		return;
	}

	public double Feature18() {
		return feature18;
	}

	public void Feature18(double value) {
		feature18 = value;
		return;
	}

	public double Feature19() {
		return feature19;
	}

	public void Feature19(double value) {
		feature19 = value;
		return;
	}

	public ScoredItem Result {
		get {
			return result;
		}
	}

	/// <summary>
	/// Resets all inputs to 0 and clears the result; called only from the constructor, not between
	/// classifications.
	/// </summary>
	private void Initialize() {
		label = ClassLabel.NeuralNetwork;
		feature01 = 0;
		feature02 = 0;
		feature03 = 0;
		feature04 = 0;
		feature05 = 0;
		feature06 = 0;
		feature07 = 0;
		feature08 = 0;
		feature09 = 0;
		feature10 = 0;
		feature11 = 0;
		feature12 = 0;
		feature13 = 0;
		feature14 = 0;
		feature15 = 0;
		feature16 = 0;
		feature17 = 0;
		feature18 = 0;
		feature19 = 0;
		result = null;
	}

	/// <summary>
	/// Returns true only when a result was produced; any exception is swallowed and reported as
	/// false, leaving Result null.
	/// </summary>
	public bool Classify() {
		bool success = false;

		try {
			// Cleared before any work so a stale result from an earlier call cannot survive a
			// failure.
			result = null;
			FastVector attributes = new FastVector();
			// Nineteen numeric attributes, one per input, in the same order the values are filled
			// in below.
			attributes.addElement(new Attribute(StringTable.Lookup(-2094384194)));
			attributes.addElement(new Attribute(StringTable.Lookup(-2094384213)));
			attributes.addElement(new Attribute(StringTable.Lookup(-2094384220)));
			attributes.addElement(new Attribute(StringTable.Lookup(-2094384239)));
			attributes.addElement(new Attribute(StringTable.Lookup(-2094384254)));
			attributes.addElement(new Attribute(StringTable.Lookup(-2094384132)));
			attributes.addElement(new Attribute(StringTable.Lookup(-2094384146)));
			attributes.addElement(new Attribute(StringTable.Lookup(-2094384165)));
			attributes.addElement(new Attribute(StringTable.Lookup(-2094384172)));
			attributes.addElement(new Attribute(StringTable.Lookup(-2094384191)));
			attributes.addElement(new Attribute(StringTable.Lookup(-2094384334)));
			attributes.addElement(new Attribute(StringTable.Lookup(-2094384350)));
			attributes.addElement(new Attribute(StringTable.Lookup(-2094384355)));
			attributes.addElement(new Attribute(StringTable.Lookup(-2094384384)));
			attributes.addElement(new Attribute(StringTable.Lookup(-2094384272)));
			attributes.addElement(new Attribute(StringTable.Lookup(-2094384283)));
			attributes.addElement(new Attribute(StringTable.Lookup(-2094384306)));
			attributes.addElement(new Attribute(StringTable.Lookup(-2094384461)));
			attributes.addElement(new Attribute(StringTable.Lookup(-2094384487)));
			// Nine class values; their order fixes which label each index of the returned
			// distribution stands for.
			FastVector classValues = new FastVector();
			classValues.addElement(StringTable.Lookup(-2094384704));
			classValues.addElement(StringTable.Lookup(-2094384840));
			classValues.addElement(StringTable.Lookup(-2094384848));
			classValues.addElement(StringTable.Lookup(-2094384856));
			classValues.addElement(StringTable.Lookup(-2094384864));
			classValues.addElement(StringTable.Lookup(-2094384872));
			classValues.addElement(StringTable.Lookup(-2094384880));
			classValues.addElement(StringTable.Lookup(-2094384888));
			classValues.addElement(StringTable.Lookup(-2094384896));
			attributes.addElement(new Attribute(StringTable.Lookup(-2094384776), classValues));
			// The dataset starts with capacity 0 and holds only the one instance built here; the
			// class is the last of its 20 attributes, index 19.
			Instances dataset = new Instances(StringTable.Lookup(-2094384390), attributes, 0);
			dataset.setClassIndex(dataset.numAttributes() - 1);
			// The array has 20 slots; only the first 19 are filled, so the class slot stays 0.
			double[] values = new double[dataset.numAttributes()];
			int index = 0;
			values[index++] = feature01;
			values[index++] = feature02;
			values[index++] = feature03;
			values[index++] = feature04;
			values[index++] = feature05;
			values[index++] = feature06;
			values[index++] = feature07;
			values[index++] = feature08;
			values[index++] = feature09;
			values[index++] = feature10;
			values[index++] = feature11;
			values[index++] = feature12;
			values[index++] = feature13;
			values[index++] = feature14;
			values[index++] = feature15;
			values[index++] = feature16;
			values[index++] = feature17;
			values[index++] = feature18;
			values[index++] = feature19;
			// The instance is added with weight 1 and then fetched with lastInstance so the
			// instance passed to the model is tied to this dataset's header.
			dataset.add(new Instance(1, values));
			double[] distribution = model.distributionForInstance(dataset.lastInstance());
			// Picks the index with the largest probability; on a tie the lower index wins, e.g.
			// for 0.1, 0.6, 0.6 the result is index 1.
			int best = 0;

			for (int i = 1; i < distribution.Length; i++) {
				if (distribution[i] > distribution[best]) {
					best = i;
				}
			}

			// Pairs the class value at the winning index with its probability.
			result = new ScoredItem(classValues.elementAt(best), distribution[best]);
			success = true;
		} catch {
			success = false;
		}

		return success;
	}
}
