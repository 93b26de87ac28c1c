/*
 * Collects serialized items from one or more projects and renders them into generated source text
 * through named templates. Each LoadSerialization call adds one project's items to the shared
 * items list, tagged with a fresh project Guid. Generate then builds one template model over all
 * loaded items and splits the results back by that Guid. For each project and each registered
 * template the project has options for, it renders a BuildContainerModel and stores the text under
 * the option's output location. Nothing here clears items, projects or templates, so every
 * Generate call sees everything loaded so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SitecoreCodeGen.ItemProvider;
using SitecoreCodeGen.Model;
using SitecoreCodeGen.Model.Configuration;
using SitecoreCodeGen.Model.Item;
using SitecoreCodeGen.ModelBuilder.TemplateBuilder;
using SitecoreCodeGen.ModelBuilder.TemplateBuilder.Model;
using SitecoreCodeGen.TemplatingProcessor;
using SitecoreCodeGen.Utils;

namespace SitecoreCodeGen.Core
{
    public class Generator
    {
        private readonly ICollection<ItemContainer> items = new List<ItemContainer>();
        private readonly IDictionary<Guid, ProjectOptions> projects = new Dictionary<Guid, ProjectOptions>();
        /// <summary>
        /// Two built-in templates are loaded from embedded resources under the keys "glass-cs" and
        /// "jss-ts". Generate renders a template only for projects whose TemplateOptions name it.
        /// </summary>
        private readonly IDictionary<string, string> templates = new Dictionary<string, string>
        {
            {
                "glass-cs", EmbeddedResourceProvider.ByName( "SitecoreCodeGen.Embedded.GlassMapperCsharp.nustache" )
            }, {
                "jss-ts", EmbeddedResourceProvider.ByName( "SitecoreCodeGen.Embedded.JssTypescript.nustache" )
            }
        };

        public void RegisterTemplate( string name, string templateText )
        {
            if ( string.IsNullOrEmpty( name ) ) throw new ArgumentException( "Name should be specified", nameof( name ) );

            // The indexer assignment adds a new entry or replaces an existing one, so registering
            // "glass-cs" overrides the built-in text; templateText itself is not checked.
            templates[ name ] = templateText;
        }
        
        public void LoadSerialization( ProjectOptions projectOptions )
        {
            var fileProvider = new FileSystemItemProvider();
            // A new Guid per call means loading the same options twice yields two separate
            // projects, each rendered on its own.
            var uniqueId = Guid.NewGuid();
            projects[ uniqueId ] = projectOptions;

            foreach ( var location in projectOptions.Locations )
            {
                var providedItems = fileProvider.Provide( location );

                foreach ( var providedItem in providedItems )
                {
                    // Each item carries its project's Guid and template options so the combined
                    // model can later be filtered per project and per template name.
                    items.Add( new ItemContainer
                    {
                        ItemData               = providedItem
                        , ProjectUniqueId      = uniqueId
                        , ProjectTemplateOptions = projectOptions.TemplateOptions
                    } );
                }
            }
        }

        public IDictionary< string, string > Generate()
        {
            var output = new Dictionary< string, string >();
            var builder = new TemplateModelBuilder();
            
            // One model is built from the items of every project at once; each project then takes
            // its own share by ProjectUniqueId.
            var templatesModel = builder.BuildModel( items );

            foreach ( var project in projects )
            {
                var options          = project.Value.TemplateOptions;
                var projectTemplates = templatesModel.Where( x => x.ProjectUniqueId == project.Key ).ToList();

                foreach ( var template in templates )
                {
                    var templateName   = template.Key;
                    var templateText   = template.Value;

                    // If the project has no option for this template name, the template produces
                    // no output for that project.
                    var templateOption = options.FirstOrDefault( x => x.TemplateName == templateName );

                    if ( templateOption == null ) continue;

                    // A template model is kept only when its own options contain an entry for this
                    // template name, because the Where drops null Options. Select and Where are
                    // lazy, so the filtering runs when the template engine enumerates Templates.
                    var buildContainer = new BuildContainerModel
                    {
                        Templates = projectTemplates.Select( x => new BuildTemplateContainerModel
                        {
                            Model   = x.Template
                            , Options = x.ProjectTemplateOptions
                                                .FirstOrDefault( y => y.TemplateName == templateName )?.Options
                        } )
                                                    .Where( x => x.Options != null )
                        , Options = templateOption.Options
                    };

                    var source = TemplateProcessor.GenerateByTemplateEngine( templateText, buildContainer );

                    // Output is keyed by OutputLocation, so when two projects or templates share a
                    // location, the one rendered later replaces the earlier text.
                    output[ templateOption.OutputLocation ] = source;
                }
            }

            return output;
        }
    }
}
