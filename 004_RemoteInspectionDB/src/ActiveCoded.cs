/*
 * Declares a two-value choice, Both or OnlyIsActive.
 */
namespace RemoteInspection.DB
{
    public enum ActiveCoded { Both, OnlyIsActive };
}
