/*
 * Checks the module's start-up and unload: InitializeModule must bring all four start-up phases to
 * Completed, exit functions registered for the domain must run once each, last registered first,
 * however often the unload handler is called, and a phase that throws must fail the load with a
 * ModuleLoadException naming that phase.
 */
using System;
using System.Collections.Generic;
using Xunit;

public unsafe class ModuleTests
{
	/// <summary>
	/// Records the order in which the exit functions run.
	/// </summary>
	static readonly List<int> ran = new List<int>();

	static void First()
	{
		ran.Add(1);
	}

	static void Middle()
	{
		ran.Add(0);
	}

	static void Last()
	{
		ran.Add(2);
	}

	[Fact]
	public void StartsTheModuleAndRunsItsExitListLastFirstOnceAtUnload()
	{
		d.LanguageSupport support;
		Module1.LanguageSupportConstruct(&support);
		Module1.InitializeModule(&support);
		Module1.LanguageSupportDestroy(&support);
		Assert.Equal(1, Module1.domainInitialized);
		Assert.Equal(new[] { d.Progress.State.Completed, d.Progress.State.Completed, d.Progress.State.Completed, d.Progress.State.Completed },
			new[] { Module1.firstPhaseState, Module1.secondPhaseState, Module1.thirdPhaseState, Module1.fourthPhaseState });
		// more than the first block holds, so that the list grows
		Module1._atexit_m_appdomain(&First);
		for (int i = 0; i < 38; i++)
		{
			Module1._atexit_m_appdomain(&Middle);
		}
		Module1._atexit_m_appdomain(&Last);

		Module1.DomainUnloadHandler(null, EventArgs.Empty);
		Module1.DomainUnloadHandler(null, EventArgs.Empty);

		// The second unload runs nothing: 40 calls in all, with Last (2) first and First (1) last.
		Assert.Equal(40, ran.Count);
		Assert.Equal(2, ran[0]);
		Assert.Equal(1, ran[39]);
		Assert.False(Module1.perProcessInitialized);
	}

	[Fact]
	public void APhaseThatThrowsFailsTheLoadWithThatPhasesMessage()
	{
		d.ModuleUninitializer uninitializer = d.ModuleUninitializer._ModuleUninitializer;
		// Without the uninitializer the unload-event registration throws NullReferenceException;
		// the finally block restores it for later tests.
		d.ModuleUninitializer._ModuleUninitializer = null;
		d.LanguageSupport support;
		Module1.LanguageSupportConstruct(&support);
		try
		{
			Module1.InitializeModule(&support);
			Assert.Fail("the load went through");
		}
		catch (d.ModuleLoadException e)
		{
			Assert.Equal("The C++ module failed to load during registration for the unload events.\n", e.Message);
			Assert.IsType<NullReferenceException>(e.InnerException);
		}
		finally
		{
			d.ModuleUninitializer._ModuleUninitializer = uninitializer;
			Module1.LanguageSupportDestroy(&support);
		}
		Assert.Equal(0, Module1.domainCount);
	}
}
