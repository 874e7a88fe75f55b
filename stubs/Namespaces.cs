// Stand-ins for XNA 3.1 namespaces that no package registry serves and that the game only names in
// using lines: Net and the content pipeline.
namespace Microsoft.Xna.Framework.Net
{
}

namespace Microsoft.Xna.Framework.Content.Pipeline
{
}

namespace Microsoft.Xna.Framework.Content.Pipeline.Graphics
{
}

namespace Microsoft.Xna.Framework.Content.Pipeline.Serialization
{
}

namespace Microsoft.Xna.Framework.Content.Pipeline.Processors
{
}
