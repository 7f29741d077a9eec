namespace Obrotro.Fma.Sdk.Utilities
{
    /// <summary>
    /// A pair of values, such as a hypervisor connection and its saved password.
    /// </summary>
    public class Tuple2<T1, T2>
    {
        public Tuple2(T1 item1, T2 item2)
        {
            this.Item1 = item1;
            this.Item2 = item2;
        }

        public T1 Item1 { get; private set; }

        public T2 Item2 { get; private set; }
    }
}
