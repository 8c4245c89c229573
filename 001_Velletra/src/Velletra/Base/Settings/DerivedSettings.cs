using System;

namespace Velletra.Base.Settings
{
    public static class DerivedSettingExtensions
    {
        /// <summary>
        /// A setting holding the translation of this one's value, translated once per change, so
        /// every reader sees the same translated object.
        /// </summary>
        public static IReadonlySetting<U> Translating<T, U>(this IReadonlySetting<T> setting, Func<T, U> translate)
        {
            var result = new Setting<U>(translate(setting.Value));
            setting.ChangedEvent += (now, before) => result.Value = translate(now);
            return result;
        }

        /// <summary>True while both settings are true.</summary>
        public static IReadonlySetting<bool> AndSetting(this IReadonlySetting<bool> setting, IReadonlySetting<bool> other)
        {
            var result = new Setting<bool>(setting.Value && other.Value);
            Action<bool, bool> update = (now, before) => result.Value = setting.Value && other.Value;
            setting.ChangedEvent += update;
            other.ChangedEvent += update;
            return result;
        }

        public static void Toggle(this ISetting<bool> setting) => setting.Value = !setting.Value;
    }
}
