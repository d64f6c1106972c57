using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
namespace ConexaoRemota.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
            // Under Mono, LocalFileSettingsProvider neither reads the userSettings of the exe's .config
            // nor saves a setting that the .config declares: MonoProvedor does both.
            if (Type.GetType("Mono.Runtime") == null)
                return;
            var provedor = new MonoProvedor();
            provedor.Initialize(nameof(MonoProvedor), null);
            Providers.Add(provedor);
            foreach (SettingsProperty propriedade in Properties)
                propriedade.Provider = provedor;
        }

        // The saved values go to ApplicationData/ConexaoRemota/user.config, one "Nome<TAB>valor" a line.
        private class MonoProvedor : SettingsProvider
        {
            private static readonly string _arquivo = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ConexaoRemota", "user.config");

            public override string ApplicationName { get; set; }

            public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
            {
                var salvos = File.Exists(_arquivo) ? File.ReadAllLines(_arquivo).Select(ite => ite.Split(new[] { '\t' }, 2)).ToDictionary(ite => ite[0], ite => ite[1]) : new Dictionary<string, string>();
                var secao = ConfigurationManager.GetSection("userSettings/" + context["GroupName"]) as ClientSettingsSection;
                var valores = new SettingsPropertyValueCollection();
                foreach (SettingsProperty propriedade in collection)
                {
                    var valor = new SettingsPropertyValue(propriedade);
                    if (salvos.TryGetValue(propriedade.Name, out var salvo))
                        valor.SerializedValue = salvo;
                    else if (secao?.Settings.Get(propriedade.Name) != null)
                        valor.SerializedValue = secao.Settings.Get(propriedade.Name).Value.ValueXml.InnerText;
                    valores.Add(valor);
                }
                return valores;
            }

            public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(_arquivo));
                File.WriteAllLines(_arquivo, collection.Cast<SettingsPropertyValue>().Select(ite => ite.Name + "\t" + ite.SerializedValue));
            }
        }
    }
}
