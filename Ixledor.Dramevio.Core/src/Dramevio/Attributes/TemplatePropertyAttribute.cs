/*
 * Attribute with an optional name and format string.
 */
using System;

namespace Ixledor.Dramevio.Attributes;

public class TemplatePropertyAttribute : Attribute
{
	public string Name { get; set; }
	public string Format { get; set; }
}
