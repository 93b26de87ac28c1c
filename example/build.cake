#r "../001_CakeSitecoreCodegen/src/source/Cake.SitecoreCodegen/bin/Debug/net10.0/Cake.SitecoreCodegen.dll"

Task("Default")
    .Does(() => SitecoreCodegen("codegen.yml"));

RunTarget(Argument("target", "Default"));
