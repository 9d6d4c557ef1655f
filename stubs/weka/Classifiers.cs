// Replacement for weka 3.6 (weka.classifiers), which no registry serves for .NET: a multilayer
// perceptron's forward pass over the weights read from a model file.
//
// Model file (read by weka.core.SerializationHelper.read): numbers separated by white space, in
// this order (invariant culture):
//   L n1 .. nL      the layer count, then the nodes per layer: inputs, hidden layers, outputs
//   c               1 if the class is numeric (one linear output), 0 if nominal (sigmoid outputs)
//   base range      one pair per input, then one for a numeric class: x -> (x - base) / range, or
//                   x - base if range is 0 (base 0, range 1 leaves x as it is)
//   w0 w1 .. wk     one line per node of each layer after the inputs, layer by layer: the bias,
//                   then one weight per node of the layer before
// Inputs are the instance's values in order with the class value left out; a missing (NaN) input
// counts as 0. weka's default (ZeroR) model is not carried: a nominal distribution whose outputs
// sum to 0 is returned as it is.
using System;
using System.Collections.Generic;
using weka.core;

namespace weka.classifiers.functions
{
    public class MultilayerPerceptron
    {
        private int[] sizes;
        private bool numericClass;
        private double[] bases, ranges;
        private double[][][] weights;

        internal MultilayerPerceptron(Queue<double> model)
        {
            sizes = new int[(int)model.Dequeue()];
            for (int l = 0; l < sizes.Length; l++)
                sizes[l] = (int)model.Dequeue();
            numericClass = model.Dequeue() == 1;
            int scaled = sizes[0] + (numericClass ? 1 : 0);
            bases = new double[scaled];
            ranges = new double[scaled];
            for (int i = 0; i < scaled; i++)
            {
                bases[i] = model.Dequeue();
                ranges[i] = model.Dequeue();
            }
            weights = new double[sizes.Length][][];
            for (int l = 1; l < sizes.Length; l++)
            {
                weights[l] = new double[sizes[l]][];
                for (int j = 0; j < sizes[l]; j++)
                {
                    weights[l][j] = new double[sizes[l - 1] + 1];
                    for (int k = 0; k < weights[l][j].Length; k++)
                        weights[l][j][k] = model.Dequeue();
                }
            }
        }

        public double[] distributionForInstance(Instance instance)
        {
            double[] x = new double[sizes[0]];
            for (int a = 0, i = 0; a < instance.values.Length; a++)
            {
                if (a == instance.dataset.classIndex)
                    continue;
                double v = double.IsNaN(instance.values[a]) ? 0 : instance.values[a] - bases[i];
                x[i] = ranges[i] != 0 ? v / ranges[i] : v;
                i++;
            }
            int last = sizes.Length - 1;
            for (int l = 1; l <= last; l++)
            {
                double[] y = new double[sizes[l]];
                for (int j = 0; j < y.Length; j++)
                {
                    double[] w = weights[l][j];
                    double sum = w[0];
                    for (int k = 0; k < x.Length; k++)
                        sum += x[k] * w[k + 1];
                    y[j] = l == last && numericClass ? sum : sum < -45 ? 0 : sum > 45 ? 1 : 1 / (1 + Math.Exp(-sum));
                }
                x = y;
            }
            if (numericClass)
                return new double[] { x[0] * ranges[sizes[0]] + bases[sizes[0]] };
            double total = 0;
            foreach (double p in x)
                total += p;
            if (total > 0)
                for (int j = 0; j < x.Length; j++)
                    x[j] /= total;
            return x;
        }

        // A nominal class (by the instance's own header) gives the index of the most probable
        // label, or NaN if none is above 0; a numeric class gives the predicted value.
        public double classifyInstance(Instance instance)
        {
            double[] dist = distributionForInstance(instance);
            if (instance.dataset.classAttribute().values == null)
                return dist[0];
            int best = 0;
            for (int j = 0; j < dist.Length; j++)
                if (dist[j] > dist[best])
                    best = j;
            return dist[best] > 0 ? best : double.NaN;
        }
    }
}

namespace weka.classifiers { internal static class ImportedOnly { } }
namespace weka.classifiers.trees { internal static class ImportedOnly { } }
namespace weka.classifiers.rules { internal static class ImportedOnly { } }
namespace weka.classifiers.bayes { internal static class ImportedOnly { } }
namespace weka.classifiers.lazy { internal static class ImportedOnly { } }
