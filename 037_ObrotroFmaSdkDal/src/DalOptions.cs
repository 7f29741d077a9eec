namespace Obrotro.Fma.Sdk.Dal
{
    // The option types DalAttribute's properties take; only the members its code names.
    public enum MethodTracing { }

    public enum Call { SqlInt }

    public enum FenvavelTxOptions { }
}
