/*
 * A string generator that evaluates to the value it was built with, every time.
 */
using Velletra.Comm.Prop.Gen;

namespace Velletra.Comm.Prop.StringProp
{
    public class StringGeneratorConst : IGenerator<string>
    {
        private readonly string value;

        public StringGeneratorConst(string value)
        {
            this.value = value;
        }

        public string Evaluate() => value;
    }
}
