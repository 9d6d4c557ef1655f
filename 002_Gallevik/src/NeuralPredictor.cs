/*
 * Loads a serialized Weka multilayer perceptron once, at construction, and uses it to classify one
 * sample at a time. Callers set the nineteen numeric inputs through the paired getter and setter
 * methods, then call Predict. Predict builds a one-row Weka dataset from those inputs, asks the
 * network for a class distribution, and stores the most probable class and its probability in
 * Prediction. The feature fields persist between calls, so a value set once is reused by every
 * later Predict until it is overwritten.
 */
using System;
using System.Linq;
using weka.core;
using weka.classifiers.functions;

/// <summary>
/// Holds the loaded network and the current input vector. Only Prediction is cleared by Predict;
/// the inputs keep their values between calls.
/// </summary>
sealed class NeuralPredictor : PredictorBase
{
    private ClassLabel label;
    private MultilayerPerceptron perceptron;
    /// <summary>
    /// Inputs in the order the network expects them. Predict copies feature1 to feature19 into
    /// slots 0 to 18, so this order must match the attribute list built there.
    /// </summary>
    private double feature1, feature2, feature3, feature4, feature5, feature6, feature7, feature8, feature9, feature10, feature11, feature12, feature13, feature14, feature15, feature16, feature17, feature18, feature19;
    /// <summary>
    /// Null until a Predict call succeeds. It is cleared at the start of every Predict, so a failed
    /// call leaves it null.
    /// </summary>
    private ScoredItem prediction;

    public NeuralPredictor(String modelPath)
        : base()
    {
        // Defaults are set before the model is read, so every feature starts at 0 even if the
        // caller sets none of them.
        Initialize();

        // A read error escapes the constructor, since unlike Predict it has no catch. So does a
        // file holding another classifier type, because the cast then throws.
        perceptron = (MultilayerPerceptron)SerializationHelper.read(modelPath);
    }

    public ClassLabel Label { get { return label; } }
    /// <summary>
    /// Each input has a getter and a same-named setter overload. The setters only store the value,
    /// which takes effect on the next Predict.
    /// </summary>
    public double Feature1() { return feature1; }
    public void Feature1(double value) { feature1 = value; }
    public double Feature2() { return feature2; }
    public void Feature2(double value) { feature2 = value; }
    public double Feature3() { return feature3; }
    public void Feature3(double value) { feature3 = value; }
    public double Feature4() { return feature4; }
    public void Feature4(double value) { feature4 = value; }
    public double Feature5() { return feature5; }
    public void Feature5(double value) { feature5 = value; }
    public double Feature6() { return feature6; }
    public void Feature6(double value) { feature6 = value; }
    public double Feature7() { return feature7; }
    public void Feature7(double value) { feature7 = value; }
    public double Feature8() { return feature8; }
    public void Feature8(double value) { feature8 = value; }
    public double Feature9() { return feature9; }
    public void Feature9(double value) { feature9 = value; }
    public double Feature10() { return feature10; }
    public void Feature10(double value) { feature10 = value; }
    public double Feature11() { return feature11; }
    public void Feature11(double value) { feature11 = value; }
    public double Feature12() { return feature12; }
    public void Feature12(double value) { feature12 = value; }
    public double Feature13() { return feature13; }
    public void Feature13(double value) { feature13 = value; }
    public double Feature14() { return feature14; }
    public void Feature14(double value) { feature14 = value; }
    public double Feature15() { return feature15; }
    public void Feature15(double value) { feature15 = value; }
    public double Feature16() { return feature16; }
    public void Feature16(double value) { feature16 = value; }
    public double Feature17() { return feature17; }
    public void Feature17(double value) { feature17 = value; }
    public double Feature18() { return feature18; }
    public void Feature18(double value) { feature18 = value; }
    public double Feature19() { return feature19; }
    public void Feature19(double value) { feature19 = value; }

    public ScoredItem Prediction { get { return prediction; } }

    /// <summary>
    /// Called only from the constructor; Predict does not reset the features.
    /// </summary>
    private void Initialize()
    {
        label = ClassLabel.RunKmeans;
        feature1 = 0;
        feature2 = 0;
        feature3 = 0;
        feature4 = 0;
        feature5 = 0;
        feature6 = 0;
        feature7 = 0;
        feature8 = 0;
        feature9 = 0;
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
        prediction = null;
    }

    public bool Predict()
    {
        bool success = false;

        try
        {
            prediction = null;

            // Get attributes for classifier
            FastVector attributes = new FastVector();
            // Nineteen numeric attributes, one per feature, in the same order as the values array
            // filled below. The network reads inputs by position, so reordering either list
            // silently changes what it sees.
            attributes.addElement(new weka.core.Attribute(StringTable.Lookup(-2094384194)));
            attributes.addElement(new weka.core.Attribute(StringTable.Lookup(-2094384213)));
            attributes.addElement(new weka.core.Attribute(StringTable.Lookup(-2094384220)));
            attributes.addElement(new weka.core.Attribute(StringTable.Lookup(-2094384239)));
            attributes.addElement(new weka.core.Attribute(StringTable.Lookup(-2094384254)));
            attributes.addElement(new weka.core.Attribute(StringTable.Lookup(-2094384132)));
            attributes.addElement(new weka.core.Attribute(StringTable.Lookup(-2094384146)));
            attributes.addElement(new weka.core.Attribute(StringTable.Lookup(-2094384165)));
            attributes.addElement(new weka.core.Attribute(StringTable.Lookup(-2094384172)));
            attributes.addElement(new weka.core.Attribute(StringTable.Lookup(-2094384191)));
            attributes.addElement(new weka.core.Attribute(StringTable.Lookup(-2094384334)));
            attributes.addElement(new weka.core.Attribute(StringTable.Lookup(-2094384350)));
            attributes.addElement(new weka.core.Attribute(StringTable.Lookup(-2094384355)));
            attributes.addElement(new weka.core.Attribute(StringTable.Lookup(-2094384384)));
            attributes.addElement(new weka.core.Attribute(StringTable.Lookup(-2094384272)));
            attributes.addElement(new weka.core.Attribute(StringTable.Lookup(-2094384283)));
            attributes.addElement(new weka.core.Attribute(StringTable.Lookup(-2094384306)));
            attributes.addElement(new weka.core.Attribute(StringTable.Lookup(-2094384461)));
            attributes.addElement(new weka.core.Attribute(StringTable.Lookup(-2094384487)));

            // Specify classifications for this classifier
            FastVector classifications = new FastVector();
            // The nine class values. Their order sets the index of each entry in the distribution
            // the network returns, which is how bestPosition maps back to a class below.
            classifications.addElement(StringTable.Lookup(-2094384704));
            classifications.addElement(StringTable.Lookup(-2094384840));
            classifications.addElement(StringTable.Lookup(-2094384848));
            classifications.addElement(StringTable.Lookup(-2094384856));
            classifications.addElement(StringTable.Lookup(-2094384864));
            classifications.addElement(StringTable.Lookup(-2094384872));
            classifications.addElement(StringTable.Lookup(-2094384880));
            classifications.addElement(StringTable.Lookup(-2094384888));
            classifications.addElement(StringTable.Lookup(-2094384896));
            // The nominal class attribute is added last, making 20 attributes in total.
            attributes.addElement(new weka.core.Attribute(StringTable.Lookup(-2094384776), classifications));

            // Capacity 0 is only an initial size; the dataset still grows when the single row is
            // added.
            Instances instances = new Instances(StringTable.Lookup(-2094384390), attributes, 0);
            // Marks the attribute added last as the class, so index 19 is the target and indices 0
            // to 18 are inputs.
            instances.setClassIndex(instances.numAttributes() - 1);

            // Add an instance with the input values
            double[] values = new double[instances.numAttributes()];
            // The array has 20 slots, but only 0 to 18 are written. The class slot stays at its
            // default of 0, since the class is what is being predicted.
            int index = 0;
            values[index++] = feature1;
            values[index++] = feature2;
            values[index++] = feature3;
            values[index++] = feature4;
            values[index++] = feature5;
            values[index++] = feature6;
            values[index++] = feature7;
            values[index++] = feature8;
            values[index++] = feature9;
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
            // The row has weight 1.0 and is attached to the dataset so it carries the attribute
            // header the classifier needs.
            instances.add(new Instance(1.0, values));

            // Ask the classifier for a distribution of current movement over all classifications
            double[] mypred = perceptron.distributionForInstance(instances.lastInstance());

            // Determine the index of the best prediction
            int bestPosition = 0;
            // Argmax starting from index 1, where the strict comparison keeps the earliest index
            // on ties. For [0.2, 0.5, 0.3], bestPosition ends at 1. An empty distribution makes
            // mypred[0] throw, which the catch turns into false.
            for (int i = 1; i < mypred.Length; i++)
            {
                if (mypred[i] > mypred[bestPosition])
                    bestPosition = i;
            }

            // The score is the winning class probability, 0.5 in the example above, paired with
            // the class value at the same index.
            prediction = new ScoredItem(classifications.elementAt(bestPosition), mypred[bestPosition]);

            success = true;
        }
        catch
        {
            // Any exception from attribute setup through scoring ends here. Prediction stays null
            // because it was cleared before any of that work began.
            success = false;
        }

        return success;
    }
}
