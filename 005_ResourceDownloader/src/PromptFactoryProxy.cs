using System;
using System.Runtime.InteropServices;
using Gecko;
using Gecko.Interfaces;
using Gecko.Services;

public sealed class PromptFactoryProxy : nsIPromptFactory
{
	private static nsIPromptFactory systemPromptFactory;

	private static nsIPromptService promptService;

	private static PromptProvider defaultProvider;

	private static Func<PromptProvider> providerFactory;

	public static void RegisterFactories()
	{
		if (systemPromptFactory == null)
		{
			systemPromptFactory = Xpcom.GetService<nsIPromptFactory>(ResourceStrings.az(685412671));
		}
		if (promptService == null)
		{
			promptService = Xpcom.GetService<nsIPromptService>(ResourceStrings.az(685412689));
		}
		if (defaultProvider == null)
		{
			defaultProvider = new PromptProvider();
		}
		BaseNsFactory<PromptFactoryComponent>.Register();
		BaseNsFactory<PromptServiceComponent>.Register();
	}

	public static TPrompt CreatePrompt<TPrompt>(mozIDOMWindowProxy window) where TPrompt : class
	{
		GuidAttribute guidAttribute = (GuidAttribute)typeof(TPrompt).GetCustomAttributes(typeof(GuidAttribute), inherit: false)[0];
		Guid interfaceId = new Guid(guidAttribute.Value);
		nint promptPointer = systemPromptFactory.GetPrompt(window, ref interfaceId);
		TPrompt val;
		TPrompt result = (val = null);
		if (promptPointer == IntPtr.Zero)
		{
			Marshal.ThrowExceptionForHR(-2147221231);
		}
		try
		{
			result = (val = (TPrompt)Marshal.GetTypedObjectForIUnknown(promptPointer, typeof(TPrompt)));
		}
		finally
		{
			Marshal.Release(promptPointer);
		}
		return result;
	}

	public static nsIPromptService GetPromptService()
	{
		return promptService;
	}

	public static Func<PromptProvider> GetPromptProvider()
	{
		return providerFactory ?? (() => defaultProvider);
	}

	public static void SetPromptProvider(Func<PromptProvider> provider)
	{
		providerFactory = provider;
	}

	public nint QueryPromptInterface(nsIDOMWindow window, ref Guid iid)
	{
		nint ptr = IntPtr.Zero;
		nint iUnknown = Marshal.GetIUnknownForObject(GetPromptProvider()());
		int result = Marshal.QueryInterface(iUnknown, ref iid, out ptr);
		Marshal.Release(iUnknown);
		Marshal.ThrowExceptionForHR(result);
		return ptr;
	}

	public nint GetPrompt(mozIDOMWindowProxy parent, ref Guid iid)
	{
		nint ptr = IntPtr.Zero;
		nint iUnknown = Marshal.GetIUnknownForObject(GetPromptProvider()());
		int result = Marshal.QueryInterface(iUnknown, ref iid, out ptr);
		Marshal.Release(iUnknown);
		Marshal.ThrowExceptionForHR(result);
		return ptr;
	}
}
