/*
 * Attribute that gives a member an integer layer number. MapMarker.GetLayer reads it from members
 * of EntityKind.
 */
namespace CalroZo.Mapster;

internal class LayerAttribute : System.Attribute {

    public LayerAttribute(int layer) {
        Layer = layer;
    }

    public int Layer {
        get {
            return layer;
        }

        set {
            layer = value;
        }
    }

    private int layer;
}
