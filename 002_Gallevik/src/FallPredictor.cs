/*
 * Wraps a Weka MultilayerPerceptron loaded from a serialized model file and feeds it nineteen
 * numeric features held in fields. Callers set the features through the Feature1 to Feature19
 * setters and then call IfDefending. IfDefending builds a one-row Weka dataset from those values,
 * asks the network for a numeric estimate and stores it as a ScoredItem that GetDirective returns.
 * Features keep their values between calls until they are set again, and GetClassType always
 * reports DEFENDER.
 */
using System;
using weka.classifiers.functions;
using weka.core;

sealed class FallPredictor : PredictorBase
{
    /// <summary>
    /// Set only in initalisePublicProperties, so it stays DEFENDER for the object's whole life.
    /// </summary>
    private ClassLabel classType;
    /// <summary>
    /// Loaded once in the constructor and reused by every IfDefending call.
    /// </summary>
    private MultilayerPerceptron mlp;
    private double f_angleToGoal_angle;
    private double f_angleToGoal_distance;
    private double f_angleToBall_angle;
    private double f_angleToBall_distance;
    private double f_angleToTeammate1_angle;
    private double f_angleToTeammate1_distance;
    private double f_angleToTeammate2_angle;
    private double f_angleToTeammate2_distance;
    private double f_angleToTeammate3_angle;
    private double f_angleToTeammate3_distance;
    private double f_angleToLandmarkYellow1_angle;
    private double f_angleToLandmarkYellow1_distance;
    private double f_angleToLandmarkYellow2_angle;
    private double f_angleToLandmarkYellow2_distance;
    private double f_angleToLandmarkBlue1_angle;
    private double f_angleToLandmarkBlue1_distance;
    private double f_angleToLandmarkBlue2_angle;
    private double f_angleToLandmarkBlue2_distance;
    private double f_fallenAngle;
    /// <summary>
    /// Result of the latest IfDefending call; it is null before the first call and after a failed
    /// one.
    /// </summary>
    private ScoredItem directive;
    
    /// <summary>
    /// The features are initialised before loading, so the object starts with every feature at 0
    /// and directive null. A read or cast failure here is not caught and propagates out of the
    /// constructor; a model of another Weka type fails the cast with InvalidCastException.
    /// </summary>
    public FallPredictor(String modelLocation)
    {
        initalisePublicProperties();
        mlp = (MultilayerPerceptron)SerializationHelper.read(modelLocation);
    }

    public ClassLabel GetClassType()
    {
        return classType;
    }

    // -- Features -- //
    public double Feature1()
    {
        return f_angleToGoal_angle;
    }
    public void Feature1(double f_angleToGoal_angle)
    {
        this.f_angleToGoal_angle = f_angleToGoal_angle;
    }

    public double Feature2()
    {
        return f_angleToGoal_distance;
    }
    public void Feature2(double f_angleToGoal_distance)
    {
        this.f_angleToGoal_distance = f_angleToGoal_distance;
    }

    public double Feature3()
    {
        return f_angleToBall_angle;
    }
    public void Feature3(double f_angleToBall_angle)
    {
        this.f_angleToBall_angle = f_angleToBall_angle;
    }

    public double Feature4()
    {
        return f_angleToBall_distance;
    }
    public void Feature4(double f_angleToBall_distance)
    {
        this.f_angleToBall_distance = f_angleToBall_distance;
    }

    public double Feature5()
    {
        return f_angleToTeammate1_angle;
    }
    public void Feature5(double f_angleToTeammate1_angle)
    {
        this.f_angleToTeammate1_angle = f_angleToTeammate1_angle;
    }

    public double Feature6()
    {
        return f_angleToTeammate1_distance;
    }
    public void Feature6(double f_angleToTeammate1_distance)
    {
        this.f_angleToTeammate1_distance = f_angleToTeammate1_distance;
    }

    public double Feature7()
    {
        return f_angleToTeammate2_angle;
    }
    public void Feature7(double f_angleToTeammate2_angle)
    {
        this.f_angleToTeammate2_angle = f_angleToTeammate2_angle;
    }

    public double Feature8()
    {
        return f_angleToTeammate2_distance;
    }
    public void Feature8(double f_angleToTeammate2_distance)
    {
        this.f_angleToTeammate2_distance = f_angleToTeammate2_distance;
    }

    public double Feature9()
    {
        return f_angleToTeammate3_angle;
    }
    public void Feature9(double f_angleToTeammate3_angle)
    {
        this.f_angleToTeammate3_angle = f_angleToTeammate3_angle;
    }

    public double Feature10()
    {
        return f_angleToTeammate3_distance;
    }
    public void Feature10(double f_angleToTeammate3_distance)
    {
        this.f_angleToTeammate3_distance = f_angleToTeammate3_distance;
    }

    public double Feature11()
    {
        return f_angleToLandmarkYellow1_angle;
    }
    public void Feature11(double f_angleToLandmarkYellow1_angle)
    {
        this.f_angleToLandmarkYellow1_angle = f_angleToLandmarkYellow1_angle;
    }

    public double Feature12()
    {
        return f_angleToLandmarkYellow1_distance;
    }
    public void Feature12(double f_angleToLandmarkYellow1_distance)
    {
        this.f_angleToLandmarkYellow1_distance = f_angleToLandmarkYellow1_distance;
    }

    public double Feature13()
    {
        return f_angleToLandmarkYellow2_angle;
    }
    public void Feature13(double f_angleToLandmarkYellow2_angle)
    {
        this.f_angleToLandmarkYellow2_angle = f_angleToLandmarkYellow2_angle;
    }

    public double Feature14()
    {
        return f_angleToLandmarkYellow2_distance;
    }
    public void Feature14(double f_angleToLandmarkYellow2_distance)
    {
        this.f_angleToLandmarkYellow2_distance = f_angleToLandmarkYellow2_distance;
    }

    public double Feature15()
    {
        return f_angleToLandmarkBlue1_angle;
    }
    public void Feature15(double f_angleToLandmarkBlue1_angle)
    {
        this.f_angleToLandmarkBlue1_angle = f_angleToLandmarkBlue1_angle;
    }

    public double Feature16()
    {
        return f_angleToLandmarkBlue1_distance;
    }
    public void Feature16(double f_angleToLandmarkBlue1_distance)
    {
        this.f_angleToLandmarkBlue1_distance = f_angleToLandmarkBlue1_distance;
    }

    public double Feature17()
    {
        return f_angleToLandmarkBlue2_angle;
    }
    public void Feature17(double f_angleToLandmarkBlue2_angle)
    {
        this.f_angleToLandmarkBlue2_angle = f_angleToLandmarkBlue2_angle;
    }

    public double Feature18()
    {
        return f_angleToLandmarkBlue2_distance;
    }
    public void Feature18(double f_angleToLandmarkBlue2_distance)
    {
        this.f_angleToLandmarkBlue2_distance = f_angleToLandmarkBlue2_distance;
    }

    public double Feature19()
    {
        return f_fallenAngle;
    }
    public void Feature19(double f_fallenAngle)
    {
        this.f_fallenAngle = f_fallenAngle;
    }

    public ScoredItem GetDirective()
    {
        return directive;
    }



    private void initalisePublicProperties()
    {
        classType = ClassLabel.DEFENDER;
        f_angleToGoal_angle = 0;
        f_angleToGoal_distance = 0;
        f_angleToBall_angle = 0;
        f_angleToBall_distance = 0;
        f_angleToTeammate1_angle = 0;
        f_angleToTeammate1_distance = 0;
        f_angleToTeammate2_angle = 0;
        f_angleToTeammate2_distance = 0;
        f_angleToTeammate3_angle = 0;
        f_angleToTeammate3_distance = 0;
        f_angleToLandmarkYellow1_angle = 0;
        f_angleToLandmarkYellow1_distance = 0;
        f_angleToLandmarkYellow2_angle = 0;
        f_angleToLandmarkYellow2_distance = 0;
        f_angleToLandmarkBlue1_angle = 0;
        f_angleToLandmarkBlue1_distance = 0;
        f_angleToLandmarkBlue2_angle = 0;
        f_angleToLandmarkBlue2_distance = 0;
        f_fallenAngle = 0;
        directive = null;
    }

    /// <summary>
    /// Returns true when a prediction was stored and false when any step threw; the caller reads
    /// the estimate through GetDirective.
    /// </summary>
    public bool IfDefending()
    {
        bool result = false;
        try
        {
            // Cleared first so that a failure below leaves null rather than the previous estimate.
            directive = null;
            // The header is rebuilt on every call. Each Attribute created from a name alone is
            // numeric, and this order must match the order of the values below and the layout the
            // loaded model expects.
            FastVector fvWekaAttributes = new FastVector();
            fvWekaAttributes.addElement(new weka.core.Attribute("f_angleToGoal_angle"));
            fvWekaAttributes.addElement(new weka.core.Attribute("f_angleToGoal_distance"));
            fvWekaAttributes.addElement(new weka.core.Attribute("f_angleToBall_angle"));
            fvWekaAttributes.addElement(new weka.core.Attribute("f_angleToBall_distance"));
            fvWekaAttributes.addElement(new weka.core.Attribute("f_angleToTeammate1_angle"));
            fvWekaAttributes.addElement(new weka.core.Attribute("f_angleToTeammate1_distance"));
            fvWekaAttributes.addElement(new weka.core.Attribute("f_angleToTeammate2_angle"));
            fvWekaAttributes.addElement(new weka.core.Attribute("f_angleToTeammate2_distance"));
            fvWekaAttributes.addElement(new weka.core.Attribute("f_angleToTeammate3_angle"));
            fvWekaAttributes.addElement(new weka.core.Attribute("f_angleToTeammate3_distance"));
            fvWekaAttributes.addElement(new weka.core.Attribute("f_angleToLandmarkYellow1_angle"));
            fvWekaAttributes.addElement(new weka.core.Attribute("f_angleToLandmarkYellow1_distance"));
            fvWekaAttributes.addElement(new weka.core.Attribute("f_angleToLandmarkYellow2_angle"));
            fvWekaAttributes.addElement(new weka.core.Attribute("f_angleToLandmarkYellow2_distance"));
            fvWekaAttributes.addElement(new weka.core.Attribute("f_angleToLandmarkBlue1_angle"));
            fvWekaAttributes.addElement(new weka.core.Attribute("f_angleToLandmarkBlue1_distance"));
            fvWekaAttributes.addElement(new weka.core.Attribute("f_angleToLandmarkBlue2_angle"));
            fvWekaAttributes.addElement(new weka.core.Attribute("f_angleToLandmarkBlue2_distance"));
            fvWekaAttributes.addElement(new weka.core.Attribute("f_fallenAngle"));
            // The twentieth attribute is the class the network predicts; it has no backing field
            // and no value is written for it.
            fvWekaAttributes.addElement(new weka.core.Attribute("f_playModeID"));
            
            // Empty dataset with initial capacity 0; the class index is set to the last attribute,
            // index 19.
            Instances dataset = new Instances("backwards_classification", fvWekaAttributes, 0);
            dataset.setClassIndex(dataset.numAttributes() - 1);

            // The array length follows the header (20), so slot 19, the class, stays at the
            // default 0 while the 19 feature slots are filled in order.
            double[] instanceValues = new double[dataset.numAttributes()];
            int index = 0;
            instanceValues[index++] = f_angleToGoal_angle;
            instanceValues[index++] = f_angleToGoal_distance;
            instanceValues[index++] = f_angleToBall_angle;
            instanceValues[index++] = f_angleToBall_distance;
            instanceValues[index++] = f_angleToTeammate1_angle;
            instanceValues[index++] = f_angleToTeammate1_distance;
            instanceValues[index++] = f_angleToTeammate2_angle;
            instanceValues[index++] = f_angleToTeammate2_distance;
            instanceValues[index++] = f_angleToTeammate3_angle;
            instanceValues[index++] = f_angleToTeammate3_distance;
            instanceValues[index++] = f_angleToLandmarkYellow1_angle;
            instanceValues[index++] = f_angleToLandmarkYellow1_distance;
            instanceValues[index++] = f_angleToLandmarkYellow2_angle;
            instanceValues[index++] = f_angleToLandmarkYellow2_distance;
            instanceValues[index++] = f_angleToLandmarkBlue1_angle;
            instanceValues[index++] = f_angleToLandmarkBlue1_distance;
            instanceValues[index++] = f_angleToLandmarkBlue2_angle;
            instanceValues[index++] = f_angleToLandmarkBlue2_distance;
            instanceValues[index++] = f_fallenAngle;
            
            // Instance weight is 1. Adding the row links it to the dataset's attribute header,
            // which classifyInstance needs, and lastInstance then returns that added row.
            dataset.add(new Instance(1, instanceValues));
            // With a numeric class the returned value is the network's estimate itself. The
            // directive pairs its negation with it, so an estimate of 0.4 gives ScoredItem(-0.4,
            // 0.4).
            double rEstimate = mlp.classifyInstance(dataset.lastInstance());
            directive = new ScoredItem(-1.0 * rEstimate, rEstimate);
            result = true;
        }catch(Exception e){
            result = false;
        }
        
        return result;
  }
    
}
