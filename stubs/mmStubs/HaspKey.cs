// Stand-in for the USB (HASP) licence key device and its driver. It never finds a key:
// mm50simple.mmHaspKey and mm50UsbCheck ask it, so every licence check refuses here.
namespace HaspStandIn
{
    public static class HaspKey
    {
        /// <summary>キーを探す。このスタンドインには常にキーがない。</summary>
        public static bool Find(int feature)
        {
            return false;
        }
    }
}
