/*
 * Names dialog show styles: none, opacity or scale.
 */
namespace WpfBlePerTesterApp
{
    enum DIALOG_SHOW_TYPE
    {
        NONE,
        OPACITY,
        SCALE
    }
}
