/*
 * Wraps a multilayer perceptron model, read from a serialized file, so that nineteen numeric
 * features can be set one at a time and then scored. Callers fill the features through the
 * setters, call Predict, and on a true result read the outcome from GetPrediction. Predict builds
 * a one-row Weka dataset from the current feature values, asks the model to classify it, and keeps
 * the output as a ScoredItem. The features persist between calls, so a later Predict reuses any
 * feature that was not set again.
 */
using System;
using System.Linq;
using Attribute = weka.core.Attribute;
using weka.core;
using weka.core.converters;
using weka.filters.supervised.instance;
using weka.filters.unsupervised.attribute;
using weka.classifiers;
using weka.classifiers.trees;
using weka.classifiers.functions;
using weka.classifiers.rules;
using weka.classifiers.bayes;
using weka.classifiers.lazy;

namespace Gallevik
{
  /// <summary>
  /// @классификатор на основе нейронной сети.
  /// </summary>
  internal sealed class NeuralClassifier : PredictorBase
  {
    /// <summary>
    /// @метод обучения.
    /// </summary>
    private ClassLabel learningMethod;
    /// <summary>
    /// @мозок.
    /// </summary>
    private MultilayerPerceptron model;
    /// <summary>
    /// Nineteen model inputs, zeroed by Initialize and kept until a setter changes them; feature1
    /// goes to the first attribute and feature19 to the nineteenth.
    /// </summary>
    private double feature1, feature2, feature3, feature4, feature5, feature6, feature7, feature8, feature9;
    private double feature10, feature11, feature12, feature13, feature14, feature15, feature16, feature17, feature18;
    private double feature19;
    /// <summary>
    /// @результат передбачення.
    /// </summary>
    private ScoredItem prediction;
    /// <summary>
    /// @конструктор вихідного стану.
    /// </summary>
    /// <param name="path">файл, що містить серіалізовану мережу.</param>
    public NeuralClassifier(string path)
    {
      // Initialize runs before the model loads, so the fields are set even though loading may
      // throw; a file whose object is not a MultilayerPerceptron fails the cast with an
      // InvalidCastException and the constructor throws.
      Initialize();
      model = (MultilayerPerceptron)SerializationHelper.read(path);//загружаем модель в объект мозга
    }//NeuralClassifier
    #region ПОЛЯ
    /// <summary>
    /// @метод обучения.
    /// </summary>
    public ClassLabel GetLearningMethod() { return learningMethod; }
    /// <summary>
    /// Plain accessors with no checks: any double, NaN included, is stored as given and reaches the
    /// model only on the next Predict.
    /// </summary>
    public double GetFeature1() { return feature1; }
    public void SetFeature1(double value) { feature1 = value; }
    public double GetFeature2() { return feature2; }
    public void SetFeature2(double value) { feature2 = value; }
    public double GetFeature3() { return feature3; }
    public void SetFeature3(double value) { feature3 = value; }
    public double GetFeature4() { return feature4; }
    public void SetFeature4(double value) { feature4 = value; }
    public double GetFeature5() { return feature5; }
    public void SetFeature5(double value) { feature5 = value; }
    public double GetFeature6() { return feature6; }
    public void SetFeature6(double value) { feature6 = value; }
    public double GetFeature7() { return feature7; }
    public void SetFeature7(double value) { feature7 = value; }
    public double GetFeature8() { return feature8; }
    public void SetFeature8(double value) { feature8 = value; }
    public double GetFeature9() { return feature9; }
    public void SetFeature9(double value) { feature9 = value; }
    public double GetFeature10() { return feature10; }
    public void SetFeature10(double value) { feature10 = value; }
    public double GetFeature11() { return feature11; }
    public void SetFeature11(double value) { feature11 = value; }
    public double GetFeature12() { return feature12; }
    public void SetFeature12(double value) { feature12 = value; }
    public double GetFeature13() { return feature13; }
    public void SetFeature13(double value) { feature13 = value; }
    public double GetFeature14() { return feature14; }
    public void SetFeature14(double value) { feature14 = value; }
    public double GetFeature15() { return feature15; }
    public void SetFeature15(double value) { feature15 = value; }
    public double GetFeature16() { return feature16; }
    public void SetFeature16(double value) { feature16 = value; }
    public double GetFeature17() { return feature17; }
    public void SetFeature17(double value) { feature17 = value; }
    public double GetFeature18() { return feature18; }
    public void SetFeature18(double value) { feature18 = value; }
    public double GetFeature19() { return feature19; }
    public void SetFeature19(double value) { feature19 = value; }
    /// <summary>
    /// @результат передбачення.
    /// </summary>
    public ScoredItem GetPrediction() { return prediction; }
    #endregion
    #region МЕТОДЫ
    /// <summary>
    /// @устанавливаем начальные значения.
    /// </summary>
    private void Initialize()
    {
      // The learning method is fixed here and has no setter, so GetLearningMethod always reports
      // Neural.
      learningMethod = ClassLabel.Neural;//метод обучения
      feature1 = 0.0;
      feature2 = 0.0;
      feature3 = 0.0;
      feature4 = 0.0;
      feature5 = 0.0;
      feature6 = 0.0;
      feature7 = 0.0;
      feature8 = 0.0;
      feature9 = 0.0;
      feature10 = 0.0;
      feature11 = 0.0;
      feature12 = 0.0;
      feature13 = 0.0;
      feature14 = 0.0;
      feature15 = 0.0;
      feature16 = 0.0;
      feature17 = 0.0;
      feature18 = 0.0;
      feature19 = 0.0;
      prediction = null;
    }//Initialize
    /// <summary>
    /// @вычисляет предсказание по признакам.
    /// </summary>
    /// <returns>удалось ли вычислить предсказание?</returns>
    public bool Predict()
    {
      var result = false;//результат работы метода
      try
      {
        // Clearing the prediction first means a failed call leaves GetPrediction returning null
        // rather than a result from an earlier call.
        prediction = null;//создание атрибутов
        // The header has twenty numeric attributes, one more than there are features, because the
        // last one is made the class attribute below.
        var attributes = new FastVector();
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
        attributes.addElement(new Attribute(StringTable.Lookup(-2094384504)));
        // The dataset is rebuilt with zero initial capacity on every call, so it never holds more
        // than the one row added below.
        var instances = new Instances(StringTable.Lookup(-2094384390), attributes, 0);

        // With twenty attributes the class index is 19, the final attribute.
        instances.setClassIndex(instances.numAttributes() - 1);//устанавливаем индекс атрибута, который является целевым

        // The array has one slot per attribute, twenty in all; the nineteen features fill slots 0
        // to 18 in order, and slot 19, the class, keeps its default zero. The model reads values
        // by position, so this order has to match the attribute order above.
        double[] values = new double[instances.numAttributes()];//создаем экземпляр набора данных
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
        // The row gets weight 1.0 and is the only row, so lastInstance below returns it.
        instances.add(new Instance(1.0, values));
        var value = model.classifyInstance(instances.lastInstance());//обрабатываем результат и сохраняем готовый сегмент у себя
        // The score is the negated model output and the second value is the output itself, so an
        // output of 2.0 gives ScoredItem(-2.0, 2.0).
        prediction = new ScoredItem(-1.0 * value, value);
        result = true;
      }
      catch
      {
        // Any exception from building the row or classifying is swallowed and reported only
        // through the false return, and the prediction stays null if the failure came before it
        // was assigned.
        result = false;
      }//try-catch
      return result;
    }//Predict
    #endregion
  }//NeuralClassifier
}
