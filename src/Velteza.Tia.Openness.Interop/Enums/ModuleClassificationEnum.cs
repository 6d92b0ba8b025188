/*
 * Module kinds; None is zero and so the default value.
 */
namespace Velteza.Tia.Openness.Interop.Enums
{
    public enum ModuleClassificationEnum
    {
        None,
        HeadModule,
        CPU
    }
}
