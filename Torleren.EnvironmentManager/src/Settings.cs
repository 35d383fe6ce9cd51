namespace Torleren.EnvironmentManager
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono writes a value still at its default as an empty one, which reads back as "" (Language
        /// would no longer be "Auto"). Assigning every value first makes each one written as it is.
        /// </summary>
        public override void Save()
        {
            foreach (System.Configuration.SettingsProperty property in Properties)
            {
                this[property.Name] = this[property.Name];
            }

            base.Save();
        }
    }
}
