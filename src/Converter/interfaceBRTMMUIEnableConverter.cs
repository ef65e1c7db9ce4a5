namespace WpfBlePerTesterApp.CommonClasses
{
    public class interfaceBRTMMUIEnableConverter : interfaceDTMUIEnableConverter
    {
  
    }
}
