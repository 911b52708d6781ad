using CommunityToolkit.Mvvm.Messaging;

namespace Shared.Messages.Impl;

/// <summary>
/// The one message bus of the programs: WeakReferenceMessenger.Default, so recipients are held
/// weakly and must be kept alive by their owner.
/// </summary>
public static class GTMessenger
{
    public static void Register<T>(object recipient, MessageHandler<object, T> handler) where T : class
    {
        WeakReferenceMessenger.Default.Register(recipient, handler);
    }

    public static T Send<T>(T message) where T : class
    {
        return WeakReferenceMessenger.Default.Send(message);
    }

    public static T Send<T>() where T : class, new()
    {
        return WeakReferenceMessenger.Default.Send<T>();
    }

    public static void UnregisterAll(object recipient)
    {
        WeakReferenceMessenger.Default.UnregisterAll(recipient);
    }
}
