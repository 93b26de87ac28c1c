/*
 * Holds one field's id, name, path and field type name as plain settable properties.
 */
using System;

namespace SitecoreCodeGen.ModelBuilder.TemplateBuilder.Model
{
  public class FieldModel
  {
    public Guid Id { get; set; }
    public string Name { get; set; }
    public string Path { get; set; }
    public string Type { get; set; }
  }
}
