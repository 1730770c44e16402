/*
 * Holds three public strings: a label, a layer name and a type. The three-argument constructor
 * sets all of them, and the empty one leaves them null.
 */
#region Using directives

#endregion

namespace Zallavo
{
    public class LayerChild
    {
        public string attriLabel;
        public string attriLayer;
        public string attriType;
        public LayerChild()
        {
        }
 
         public LayerChild(string label, string layerName, string type)
        {
            attriLabel = label;
            attriLayer = layerName;
            attriType = type;
        }

    }
}
