/*
 * Loads the how-to-pray steps once, when the provider is constructed, by reading an embedded JSON
 * resource from this class's assembly and deserializing it into Steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using PelraTo.Shared.Models;
using Newtonsoft.Json;
using PelraTo.Shared.Constants;

namespace PelraTo.Shared.Providers
{
    public class HowToPrayDataProvider : IHowToPrayData
    {
        public IList<HowToPrayModel> Steps { get; private set; }

        public HowToPrayDataProvider()
        {
            LoadSteps();
        }

        private void LoadSteps()
        {
            // Any exception, such as a missing resource or malformed JSON, is caught here, so
            // construction still succeeds and Steps stays null.
            try
            {
                string stepsJson = null;
                var assembly = typeof(HowToPrayDataProvider).GetTypeInfo().Assembly;

                stepsJson = LoadResource(FilesConsts.HowToPrayJson, assembly);

                Steps = JsonConvert.DeserializeObject<IList<HowToPrayModel>>(stepsJson);
            }
            catch (Exception e)
            {

            }
        }

        private string LoadResource(string resourcePath, Assembly assembly = null)
        {
            var thisAssembly = assembly ?? typeof(HowToPrayDataProvider).GetTypeInfo().Assembly;

            // GetManifestResourceStream returns null for an unknown resource name, which makes the
            // StreamReader constructor throw; the catch in LoadSteps absorbs that.
            using (var stream = thisAssembly.GetManifestResourceStream(resourcePath))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }
    }
}
