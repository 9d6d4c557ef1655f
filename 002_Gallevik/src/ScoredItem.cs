/*
 * Pairs any object with a double weight, both fixed at construction and read back only through
 * getters.
 */
using System;
using TinMan;

class ScoredItem
{
    object item;
    double weight;

    public ScoredItem(object key, double value)
    {
        item = key;
        weight = value;
    }//ScoredItem

    public Object GetItem()
    {
        return item;
    }//GetItem

    public double GetWeight()
    {
        return weight;
    }//GetWeight

}//class ScoredItem
