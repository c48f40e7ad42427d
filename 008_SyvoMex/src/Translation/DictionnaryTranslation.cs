namespace SyvoMex.Translation
{
    /// <summary>
    /// The built-in translation table LibLocalization loads: the locales, then one value per
    /// locale for each key, in the locale order.
    /// </summary>
    public static class DictionnaryTranslation
    {
        public static readonly string JSON_TRANSLATION_DICTIONNAY = @"{
  ""langages"": { ""items"": [ ""en-US"", ""fr-FR"" ], ""init"": ""en-US"" },
  ""translations"": [
    { ""key"": ""UserRoles_Guest"", ""values"": [ ""Guest"", ""Invité"" ] },
    { ""key"": ""UserRoles_ProductionManager"", ""values"": [ ""Production manager"", ""Responsable de production"" ] },
    { ""key"": ""UserRoles_ProductionOperator"", ""values"": [ ""Production operator"", ""Opérateur de production"" ] },
    { ""key"": ""UserRoles_Developper"", ""values"": [ ""Developer"", ""Développeur"" ] },
    { ""key"": ""UserRoles_Demonstration"", ""values"": [ ""Demonstration"", ""Démonstration"" ] },
    { ""key"": ""UserRoles_Administrator"", ""values"": [ ""Administrator"", ""Administrateur"" ] }
  ]
}";
    }
}
