/*
 * Loads a JSON list of about-us entries from a resource embedded in this class's assembly and
 * exposes it through Items, doing the whole load once in the constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Newtonsoft.Json;
using PelraTo.Shared.Constants;
using PelraTo.Shared.Models;

namespace PelraTo.Shared.Providers {

    public class AboutUsDataProvider : IAboutUsDataProvider {

        public IList<AboutUsModel> Items {
            get; private set;
        }

        public AboutUsDataProvider() {
            Initialize();
        }

        private void Initialize() {
            // Any exception while reading or parsing is swallowed, so Items stays null if the
            // resource is absent or the JSON is invalid.
            try {
                var asm = typeof(AboutUsDataProvider).GetTypeInfo().Assembly;

                string itemsJson = this.Load(FilesConsts.AboutUsJson, asm);
                Items = JsonConvert.DeserializeObject<IList<AboutUsModel>>(itemsJson);
            }
            catch (Exception) {
            }
        }

        private string Load(string resourcePath, Assembly assembly = null) {

            Assembly asm = assembly;
            if (assembly == null) {
                asm = typeof(AboutUsDataProvider).GetTypeInfo().Assembly;
            }


            Stream stream = asm.GetManifestResourceStream(resourcePath);
            using (var sr = new StreamReader(stream)) {
                return sr.ReadToEnd();
            }
        }
    }
}
