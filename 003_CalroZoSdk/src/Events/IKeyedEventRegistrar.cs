/*
 * Contracts for subscribing async callbacks that take zero to three arguments. The plain
 * registrars only add handlers. The keyed ones tie each callback to a key, which RemoveHandler
 * later takes, and their AddHandler returns a bool whose meaning implementations decide. The
 * generic arity picks the callback shape: for example, IKeyedEventRegistrar<string, int> takes a
 * Func<int, Task> under a string key.
 */
using System.Threading.Tasks;

namespace CalroZo.Sdk.Events
{
    public interface IEventRegistrar
    {
        void AddHandler(System.Func<Task> callback);
    }


    public interface IEventRegistrar<T>
    {
        void AddHandler(System.Func<T, Task> callback);
    }


    public interface IEventRegistrar<T1, T2>
    {
        void AddHandler(System.Func<T1, T2, Task> callback);
    }


    public interface IEventRegistrar<T1, T2, T3>
    {
        void AddHandler(System.Func<T1, T2, T3, Task> callback);
    }


    public interface IKeyedEventRegistrar<TKey>
    {
        bool AddHandler(TKey key, System.Func<Task> callback);
        void RemoveHandler(TKey key);
    }


    public interface IKeyedEventRegistrar<TKey, T>
    {
        bool AddHandler(TKey key, System.Func<T, Task> callback);
        void RemoveHandler(TKey key);
    }


    public interface IKeyedEventRegistrar<TKey, T1, T2>
    {
        bool AddHandler(TKey key, System.Func<T1, T2, Task> callback);
        void RemoveHandler(TKey key);
    }


    public interface IKeyedEventRegistrar<TKey, T1, T2, T3>
    {
        bool AddHandler(TKey key, System.Func<T1, T2, T3, Task> callback);
        void RemoveHandler(TKey key);
    }


}
