#r "../src/Cake.SitecoreCodegen/bin/Debug/net10.0/Cake.SitecoreCodegen.dll"

Task("Default")
    .Does(() => SitecoreCodegen("codegen.yml"));

RunTarget(Argument("target", "Default"));
