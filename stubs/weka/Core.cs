// Replacement for weka 3.6 (weka.core and the namespaces the agent only imports), which no
// registry serves for .NET: only the members the agent calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using weka.classifiers.functions;

namespace weka.core
{
    public class FastVector
    {
        private List<object> elements = new List<object>();

        public void addElement(object element)
        {
            elements.Add(element);
        }

        public object elementAt(int index)
        {
            return elements[index];
        }

        internal int size()
        {
            return elements.Count;
        }
    }

    public class Attribute
    {
        private string name;
        // Null for a numeric attribute; the labels of a nominal one.
        internal FastVector values;

        public Attribute(string name)
        {
            this.name = name;
        }

        public Attribute(string name, FastVector values)
        {
            this.name = name;
            this.values = values;
        }
    }

    public class Instance
    {
        private double weight;
        internal double[] values;
        internal Instances dataset;

        public Instance(double weight, double[] values)
        {
            this.weight = weight;
            this.values = values;
        }
    }

    public class Instances
    {
        private string name;
        private FastVector attributes;
        private List<Instance> rows;
        internal int classIndex = -1;

        public Instances(string name, FastVector attributes, int capacity)
        {
            this.name = name;
            this.attributes = attributes;
            rows = new List<Instance>(capacity);
        }

        public int numAttributes()
        {
            return attributes.size();
        }

        public void setClassIndex(int classIndex)
        {
            // Any index is accepted here, while weka throws IllegalArgumentException for one not
            // below numAttributes().
            this.classIndex = classIndex;
        }

        public void add(Instance instance)
        {
            // The instance itself is stored and pointed at this set, so later changes to its
            // values show here; weka's add stores a copy instead.
            instance.dataset = this;
            rows.Add(instance);
        }

        public Instance lastInstance()
        {
            return rows[rows.Count - 1];
        }

        internal Attribute classAttribute()
        {
            return (Attribute)attributes.elementAt(classIndex);
        }
    }

    public static class SerializationHelper
    {
        // weka's Java serialization cannot be read here; a model is the plain text file that
        // MultilayerPerceptron describes.
        public static object read(string path)
        {
            var numbers = new Queue<double>();
            foreach (string token in File.ReadAllText(path).Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                numbers.Enqueue(double.Parse(token, CultureInfo.InvariantCulture));
            return new MultilayerPerceptron(numbers);
        }
    }
}

namespace weka.core.converters { internal static class ImportedOnly { } }
namespace weka.filters { internal static class ImportedOnly { } }
namespace weka.filters.supervised.instance { internal static class ImportedOnly { } }
namespace weka.filters.unsupervised.attribute { internal static class ImportedOnly { } }
