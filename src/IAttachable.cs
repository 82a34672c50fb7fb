/*
 * Contract for attaching an object to a DependencyObject, reading it back and detaching it.
 */
using System.Windows;

public interface IAttachable
{
    DependencyObject GetAttachedObject();

    void Attach(DependencyObject dependencyObject);

    void Detach();
}
