namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// One clickable part of an <see cref="ILinkText"/>.
    /// </summary>
    public interface ITextLink
    {
        int Start { get; set; }

        int Length { get; set; }

        object Data { get; set; }
    }
}
