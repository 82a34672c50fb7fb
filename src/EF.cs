#region

using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using torvizo_player.M3U.Xtream.Entities;

#endregion

public sealed class RelayCommand<T>
    : ICommand
{
    private readonly Action<
        T> execute;

    private readonly Func<T,
        bool
    > canExecute;

    public RelayCommand(
        Action<T> execute,
        Func<T,
                 bool
             >
            canExecute)
    {
        this.execute
            = execute;

        this.canExecute
            = canExecute;
    }

    public event
        EventHandler
        CanExecuteChanged
        {
            add
            {
                if (canExecute != null)
                {
                    CommandManager.
                        RequerySuggested
                        +=
                        value;
                }
            }

            remove
            {
                if (canExecute != null)
                {
                    CommandManager.
                        RequerySuggested
                        -=
                        value;
                }
            }
        }

    public bool
        CanExecute(
            object
                parameter) => canExecute == null || canExecute.Invoke(
            (T)parameter
        );

    public void
        Execute(
            object
                parameter)
    {
        execute?.Invoke(
            (T)parameter);
    }
}

internal sealed class LocalizedStringExtension
    : MarkupExtension
{
    private static LocalizedStringExtension primary;

    private static LocalizedStringExtension secondary;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly string
        value;

    private LocalizedStringExtension(string item)
    {
        if (string.IsNullOrWhiteSpace(item))
        {
            throw new ArgumentNullException
                (StringDecoder.GetString(-1406580096));
        }

        value = item;
    }

    public static
        LocalizedStringExtension
        GetPrimary(
        )
        => primary ?? (primary =
            new LocalizedStringExtension(
                StringDecoder.GetString(
                    -1406580069)));

    public static
        LocalizedStringExtension
        GetSecondary(
        )
        => secondary ?? (secondary =
            new LocalizedStringExtension(
                StringDecoder.GetString(
                    -1406580122)));

    public string
        GetValue(
        )
        => value;

    public override
        object
        ProvideValue(
            IServiceProvider
                serviceProvider)
    {
        return
            GetValue();
    }
}

public sealed class ServerConnection
{
    [DebuggerBrowsable(
        DebuggerBrowsableState.
            Never)]
    private readonly ServerProfile
        profile;

    [DebuggerBrowsable(
        DebuggerBrowsableState.
            Never)]
    private readonly string
        userName;

    [DebuggerBrowsable(
        DebuggerBrowsableState.
            Never)]
    private string
        serverUrl;

    [DebuggerBrowsable(
        DebuggerBrowsableState.
            Never)]
    private
        readonly
        string
            deviceId;

    [
        DebuggerBrowsable(
            DebuggerBrowsableState.
                Never
        )
    ]
    private readonly
        string
            serialNumber;

    [DebuggerBrowsable(
        DebuggerBrowsableState.
            Never)]
    private string
        timeZone;

    [DebuggerBrowsable(
        DebuggerBrowsableState.
            Never)]
    private string
        password;

    public ServerConnection(
        ServerProfile
            profile,
        string userName,
        string
            serverUrl,
        string
            deviceId,
        string
            serialNumber,
        string
            timeZone,
        string
            password)
    {
        this.profile
            = profile;

        this.userName
            = userName;

        SetServerUrl(serverUrl);

        this.deviceId
            = deviceId;

        this.serialNumber
            = serialNumber;

        SetTimeZone(timeZone);

        Password
            = password;
    }

    public ServerProfile
        GetProfile(
        )
        => profile;

    public string
        GetUserName(
        )
        => userName;

    public string
        GetServerUrl(
        )
        => serverUrl;

    public void
        SetServerUrl(
            string
                item)
        => serverUrl
         =
         item;

    public string
        GetDeviceId(
        )
        => deviceId;

    public string GetSerialNumber()
        => serialNumber;

    public string
        GetTimeZone(
        )
        => timeZone;

    public void
        SetTimeZone(
            string
                item)
        => timeZone
         =
         item;

    public string
        Password
    {
        get => password;

        set => password
         =
         value;
    }
}

public abstract class AttachableAnimatable
    : Animatable,
      IAttachable
{
    private DependencyObject
        attachedObject;

    private readonly Type
        ownerType;

    [DebuggerBrowsable(
        DebuggerBrowsableState.
            Never)]
    private EventHandler
        attachmentChanged;

    internal AttachableAnimatable(
        Type
            ownerType)
    {
        this.ownerType
            = ownerType;
    }

    protected DependencyObject
        GetAttachedObject(
        )
    {
        ReadPreamble();

        return attachedObject;
    }

    protected Type
        GetOwnerType(
        )
    {
        ReadPreamble();

        return ownerType;
    }

    public void
        Attach(
            DependencyObject
                dependencyObject)
    {
        if (!object.Equals(
                dependencyObject,
                GetAttachedObject()))
        {
            if (GetAttachedObject() != null)
            {
                throw new InvalidOperationException(
                    ErrorMessages.GetAlreadyAttached());
            }

            if (dependencyObject != null
             &&
             !GetOwnerType().IsInstanceOfType(
                 dependencyObject))
            {
                throw new InvalidOperationException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        ErrorMessages.GetTypeConstraintViolated(),
                        GetType().Name,
                        dependencyObject.GetType().Name,
                        GetOwnerType().Name));
            }

            WritePreamble();

            attachedObject
                = dependencyObject;

            WritePostscript();

            RaiseAttachmentChanged();

            OnAttached();
        }
    }

    public void
        Detach(
        )
    {
        OnDetaching();

        WritePreamble();

        attachedObject
            = null;

        WritePostscript();

        RaiseAttachmentChanged();
    }

    DependencyObject
        IAttachable.GetAttachedObject(
        )
        => GetAttachedObject();

    internal void
        AddHandler(
            EventHandler
                handler)
    {
        EventHandler current = attachmentChanged;
        EventHandler original;

        do
        {
            original = current;

            EventHandler combined = (EventHandler)Delegate.Combine(
                original,
                handler);

            current = Interlocked.CompareExchange(
                ref attachmentChanged,
                combined,
                original);
        }
        while (current != original);
    }

    internal void
        RemoveHandler(
            EventHandler
                handler)
    {
        EventHandler current = attachmentChanged;
        EventHandler original;

        do
        {
            original = current;

            EventHandler remaining = (EventHandler)Delegate.Remove(
                original,
                handler);

            current = Interlocked.CompareExchange(
                ref attachmentChanged,
                remaining,
                original);
        }
        while (current != original);
    }

    protected override
        Freezable
        CreateInstanceCore(
        )
    {
        return
            (Freezable)Activator.CreateInstance(
                GetType());
    }

    private void
        RaiseAttachmentChanged(
        )
    {
        attachmentChanged?.Invoke(
            this,
            new EventArgs());
    }

    protected virtual void
        OnAttached(
        )
    {
    }

    protected virtual void
        OnDetaching(
        )
    {
    }
}

internal sealed class ObjectPairEventArgs
    : EventArgs
{
    [DebuggerBrowsable(
        DebuggerBrowsableState.
            Never)]
    private readonly object
        second;

    [DebuggerBrowsable(
        DebuggerBrowsableState.
            Never)]
    private readonly object
        first;

    public ObjectPairEventArgs(
        object
            first,
        object
            second)
    {
        this.first
            = first;

        this.second
            = second;
    }

    public object
        GetSecond(
        )
        => second;

    public object
        GetFirst(
        )
        => first;
}

public sealed class M3uChannelInfo
{
    [DebuggerBrowsable(
        DebuggerBrowsableState.
            Never)]
    private string
        title;

    [
        DebuggerBrowsable(
            DebuggerBrowsableState.
                Never
        )
    ]
    private IList
        channels;

    [DebuggerBrowsable(
        DebuggerBrowsableState.
            Never)]
    private IList
        movies;

    [DebuggerBrowsable(
        DebuggerBrowsableState.
            Never)]
    private IList
        series;

    [
        DebuggerBrowsable(
            DebuggerBrowsableState.
                Never
        )
    ]
    private char
        separator;

    [
        DebuggerBrowsable(
            DebuggerBrowsableState.
                Never
        )
    ]
    private string
        category;

    [
        DebuggerBrowsable(
            DebuggerBrowsableState.
                Never
        )
    ]
    private
        MagUserInfo
        userInfo;

    [
        DebuggerBrowsable(
            DebuggerBrowsableState.
                Never
        )
    ]
    private PlaybackSettings
        settings;

    [DebuggerBrowsable(
        DebuggerBrowsableState.
            Never)]
    private string
        label;

    [DebuggerBrowsable(
        DebuggerBrowsableState.
            Never)]
    private string
        footer;

    public M3uChannelInfo(
        string
            title,
        IList
            channels,
        IList
            movies,
        IList
            series,
        char
            separator,
        string
            category,
        string
            label,
        string
            footer,
        MagUserInfo
            userInfo,
        PlaybackSettings
            settings)
    {
        SetTitle(
            title);

        SetChannels(
            channels);

        SetMovies(movies);

        SetSeries(series);

        SetSeparator(
            separator);

        SetCategory(
            category);

        SetUserInfo(
            userInfo);

        SetLabel(
            label);

        SetFooter(
            footer);

        SetSettings(settings);
    }

    public string
        GetTitle(
        )
        => title;

    public void
        SetTitle(
            string
                item)
        => title
         =
         item;

    public IList
        GetChannels(
        )
        => channels;

    public void
        SetChannels(
            IList
                item)
        => channels
         =
         item;

    public IList
        GetMovies(
        )
        => movies;

    public void
        SetMovies(
            IList
                item)
        => movies
         =
         item;

    public IList
        GetSeries(
        )
        => series;

    public void
        SetSeries(
            IList
                item)
        => series
         =
         item;

    public char
        GetSeparator(
        )
        => separator;

    public void
        SetSeparator(
            char
                item)
        => separator
         =
         item;

    public string
        GetCategory(
        )
        => category;

    public void
        SetCategory(
            string
                item)
        => category
         =
         item;

    public
        MagUserInfo
        GetUserInfo(
        )
        => userInfo;

    public void
        SetUserInfo(
            MagUserInfo
                item)
        => userInfo
         =
         item;

    public
        PlaybackSettings
        GetSettings(
        )
        => settings;

    public void
        SetSettings(
            PlaybackSettings
                item)
        => settings
         =
         item;

    public string
        GetLabel(
        )
        => label;

    public void
        SetLabel(
            string
                item)
        => label
         =
         item;

    public string
        GetFooter(
        )
        => footer;

    public void
        SetFooter(
            string
                item)
        => footer
         =
         item;
}

[GeneratedCode(
    "System.Resources.Tools.StronglyTypedResourceBuilder",
    "4.0.0.0"),
 DebuggerNonUserCode]
internal sealed class ResourceStrings
{
    private static ResourceManager resourceManager;
    private static CultureInfo     culture;

    internal ResourceStrings
    (
    )
    {
    }

    internal
        static
        ResourceManager
        GetResourceManager(
        )
    {
        if (resourceManager
         ==
         null)
        {
            resourceManager
                =
                new
                    ResourceManager
                    (
                        StringDecoder.GetString(
                            -1406567124
                        ),
                        typeof
                        (
                            ResourceStrings
                        )
                       .Assembly);
        }

        return resourceManager;
    }

    internal
        static
        CultureInfo
        GetCulture(
        ) =>
        culture;

    internal
        static
        void
        SetCulture(
            CultureInfo
                item) => culture
     =
     item;
}
