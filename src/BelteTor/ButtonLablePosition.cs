using System.Windows;

namespace BelteTor {
    /// <summary>
    /// Where the label of one button is drawn on the product picture: the label's rectangle, its
    /// text, the two dots and the line between them.
    /// </summary>
    public class ButtonLablePosition {
        public int id;
        public int keyId;
        public int width;
        public HorizontalAlignment alignment;
        public Rect rcLabel;
        public Point ptText;
        public Point ptBigPoint;
        public Point ptSmallPoint;
        public Point[] ptLine = new Point[0];

        public ButtonLablePosition(int _id, int _keyId, int _width, HorizontalAlignment _alignment) {
            id = _id;
            keyId = _keyId;
            width = _width;
            alignment = _alignment;
        }
    }
}
