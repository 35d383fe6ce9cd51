namespace GraphicsBuilder {
    using System.Runtime.InteropServices;

    /// <summary>
    ///   Class GraphicsBuilderClass
    /// </summary>
    [ComImport()]
    [Guid("BB174B47-D227-430C-975A-1DFC74779229")]
    [CoClass(typeof(GraphicsBuilderClass))]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public interface GraphicsBuilder : IGraphicsBuilder2, IGraphicsBuilderEvents_Event {
    }
}
