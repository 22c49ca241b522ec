/*
 * The two aggregate kinds that GetAcroAggregateType maps initial-state ids to.
 */
namespace FO.Module_Accounts
{
    public enum AggregateTypes
    {
        Engine,
        Propeller
    }
}
