/*
 * Reuses interfaceEnableConverter's behaviour unchanged under a separate class name.
 */
namespace WpfBlePerTesterApp.CommonClasses
{
    public class interfaceBRTMMUIEnableConverter : interfaceEnableConverter
    {
  
    }
}
