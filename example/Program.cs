/*
 * Runs four demonstrations in order: localized strings resolved through ServiceHelper, lookups in
 * a UI service container, popup sheets answered from standard input, and detail forms that forward
 * every action to an owner. ContactList is both the keyed service and that owner. Its Items list
 * is the state that saves and deletes change, and setting its context notifies each form opened on
 * it.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Mvvm;
using DevExpress.Maui.Mvvm.Internal;
using Microsoft.Extensions.DependencyInjection;

// Localized strings through the app-wide localizer, for each key given on the command line.
var provider = new ServiceCollection()
    .AddSingleton<ILocalizer>(new DictionaryLocalizer { ["Hello"] = "Hallo", ["Goodbye"] = "Auf Wiedersehen" })
    .BuildServiceProvider();
ServiceHelper.Configure(() => provider);
foreach(string key in args) {
    try {
        // For the key Hello this prints Hello -> Hallo. An unknown key makes GetString throw
        // KeyNotFoundException, whose message is printed before the loop moves to the next key.
        Console.WriteLine(key + " -> " + ServiceHelper.ILocalizer.GetString(key));
    } catch(KeyNotFoundException e) {
        Console.WriteLine(e.Message);
    }
}

// UI services: one unkeyed, one under a key.
IUIServiceContainer container = new UIServiceContainer();
container.Register(new ConsolePopupService());
container.Register(new ContactList(), "contacts");
Console.WriteLine("GetService<IDXPopupService>() -> " + container.GetService<IDXPopupService>());
// The unkeyed lookup skips the keyed ContactList, so this yields null, and the ?. with ?? print
// the word null instead of calling ToString on it.
Console.WriteLine("GetService<IDetailFormOwner>() -> " + (container.GetService<IDetailFormOwner>()?.ToString() ?? "null"));
Console.WriteLine("GetRequiredService<IDetailFormOwner>(\"contacts\") -> " + container.GetRequiredService<IDetailFormOwner>("contacts"));
try {
    // No INavigationService is registered, so this throws InvalidOperationException.
    container.GetRequiredService<INavigationService>();
} catch(InvalidOperationException e) {
    Console.WriteLine("GetRequiredService<INavigationService>() -> " + e.Message);
}

// Popup sheets from plain captions; the answers come from standard input.
var popups = container.GetRequiredService<IDXPopupService>();
var settings = new DXPopupSettings { Title = "Edit", Message = "Choose an action" };
// Plain-string captions go through overloads that wrap each one in an info object. Ask prints only
// the action captions, not Cancel, and returns the typed line.
Console.WriteLine("action: " + await popups.ShowActionSheet(settings, "Cancel", "Copy", "Paste"));
settings.Message = "Choose a color";
Console.WriteLine("radio: " + await popups.ShowRadioOptionSheet(settings, "OK", "Cancel", "Red", "Green", "Blue"));
// The answer is split on commas without trimming: typing Red,Blue prints Red + Blue, and end of
// input gives an empty array.
Console.WriteLine("check boxes: " + string.Join(" + ", await popups.ShowCheckBoxOptionSheet(settings, "OK", "Cancel", "Red", "Green", "Blue")));

// Detail forms through their data control.
var contacts = container.GetRequiredService<ContactList>("contacts");
await contacts.Open(new ContactForm(DetailFormType.New, new Contact(1, "Ann"))).SaveAsync();
contacts.Print("saved New form");
// An Edit form saves with isNew false, so the entry with Id 1 is replaced in place: Ann becomes
// Ann Lee.
await contacts.Open(new ContactForm(DetailFormType.Edit, new Contact(1, "Ann Lee"))).SaveAsync();
contacts.Print("saved Edit form");
var view = contacts.Open(new ContactForm(DetailFormType.View, contacts.Items[0]));
// After the next line sets the owner's context, this prints DataControlContext changed to page 2,
// read back through the owner.
view.PropertyChanged += (s, e) => Console.WriteLine(e.PropertyName + " changed to " + view.DataControlContext);
contacts.DataControlContext = "page 2";
await view.DeleteAsync();
contacts.Print("deleted");
view.ShowEditForm();
view.Close();

record Contact(int Id, string Name);

class ContactForm : DetailFormViewModelBase {
    public ContactForm(DetailFormType type, Contact contact) : base(type, contact, null) { }
}

class ContactList : IDetailFormOwner {
    object context = "page 1";
    public List<Contact> Items { get; } = new List<Contact>();
    public object DataControl { get { return this; } }
    public object DataControlContext {
        get { return context; }
        // The value is stored before the event fires, so handlers reading DataControlContext see
        // the new value.
        set { context = value; DataControlContextChangedWeakEvent?.Invoke(this, EventArgs.Empty); }
    }
    public event EventHandler DataControlContextChangedWeakEvent;

    public DetailFormViewModelBase Open(DetailFormViewModelBase form) {
        ((IDetailFormViewModel)form).Initialize(this, null, new ExpandoObject());
        return form;
    }
    public void Print(string step) {
        Console.WriteLine(step + ": [" + string.Join(", ", Items) + "]");
    }
    public void ShowEditForm(bool animated, DetailFormViewModelBase parentViewModel) {
        Console.WriteLine("opening the edit form of " + parentViewModel.Item);
    }
    public void Close() {
        Console.WriteLine("closing the form");
    }
    public Task<bool> SaveAsync(object editItem, object context, bool isNew) {
        var contact = (Contact)editItem;
        // For an edit, an entry with the same Id must already exist. Otherwise FindIndex returns
        // -1 and the indexer throws ArgumentOutOfRangeException.
        if(isNew)
            Items.Add(contact);
        else
            Items[Items.FindIndex(x => x.Id == contact.Id)] = contact;
        return Task.FromResult(true);
    }
    public Task<bool> DeleteAsync(object editItem, object context) {
        return Task.FromResult(Items.Remove((Contact)editItem));
    }
}

class ConsolePopupService : IDXPopupService {
    /// <summary>
    /// Blocks on Console.ReadLine, so each sheet's task is already complete when it is returned.
    /// ReadLine yields null at end of input.
    /// </summary>
    static string Ask(DXPopupSettings settings, IEnumerable<string> captions) {
        Console.WriteLine(settings.Title + ": " + settings.Message + " (" + string.Join(" / ", captions) + ")");
        return Console.ReadLine();
    }
    public Task<string> ShowActionSheet(DXPopupSettings settings, string cancel, params DXPopupActionInfo[] actionButtons) {
        return Task.FromResult(Ask(settings, actionButtons.Select(x => x.Text)));
    }
    public Task<string> ShowRadioOptionSheet(DXPopupSettings settings, string ok, string cancel, params DXPopupOptionInfo[] optionButtons) {
        return Task.FromResult(Ask(settings, optionButtons.Select(x => x.Text)));
    }
    public Task<string[]> ShowCheckBoxOptionSheet(DXPopupSettings settings, string ok, string cancel, params DXPopupOptionInfo[] optionButtons) {
        return Task.FromResult(Ask(settings, optionButtons.Select(x => x.Text))?.Split(',') ?? new string[0]);
    }
    public Task<bool> ShowAlert(DXPopupSettings settings, string ok, string cancel) { throw new NotSupportedException(); }
    public Task<T> ShowPopup<T>(Action<T> init = null) where T : IDXPopupViewModel { throw new NotSupportedException(); }
    public Task ShowPopup<T>(T viewModel) where T : IDXPopupViewModel { throw new NotSupportedException(); }
}

class DictionaryLocalizer : Dictionary<string, string>, ILocalizer {
    /// <summary>
    /// The accessors discard handlers, so subscribing does nothing.
    /// </summary>
    public event EventHandler CultureChanged { add { } remove { } }
    public event EventHandler CultureChangedWeakEvent { add { } remove { } }
    public bool TryGetString(string key, out string value) { return TryGetValue(key, out value); }
    public void NotifyCultureChanged() { }
}
