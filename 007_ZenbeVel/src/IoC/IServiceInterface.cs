namespace ZenbeVel.IoC.Service
{
    /// <summary>
    /// Marks a class as a service. It has no members.
    /// </summary>
    public interface IServiceInterface
    {
    }
}
